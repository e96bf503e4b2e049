using UnityEngine;

/// <summary>
/// The bonus effect of a successful strengthen, showing the result text.
/// </summary>
[System.Serializable]
public class StrengthenSuccess : MonoBehaviour
{
	public UILabel ResultText;

	public void SetInfo(string _result)
	{
		ResultText.text = _result;
	}
}
