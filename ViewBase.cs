using UnityEngine;

/// <summary>
/// Base of the view objects (V_): a prefab that holds the widget fields its model reads.
/// </summary>
[System.Serializable]
public class ViewBase : MonoBehaviour
{
	public virtual void Awake()
	{
	}

	public virtual void Main()
	{
	}
}
