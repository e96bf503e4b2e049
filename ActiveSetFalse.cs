using UnityEngine;

/// <summary>
/// An effect object that SetActiveTrue shows and that hides itself again timeOut seconds later.
/// </summary>
[System.Serializable]
public class ActiveSetFalse : MonoBehaviour
{
	public float timeOut = 1f;

	public void SetActiveTrue()
	{
		gameObject.SetActive(true);
		CancelInvoke("SetActiveFalse");
		Invoke("SetActiveFalse", timeOut);
	}

	private void SetActiveFalse()
	{
		gameObject.SetActive(false);
	}
}
