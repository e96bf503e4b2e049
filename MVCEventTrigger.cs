using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Click target of a view: a click runs every EventDelegate in onClick.
/// </summary>
[System.Serializable]
public class MVCEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	public void OnClick()
	{
		if (enabled)
		{
			EventDelegate.Execute(onClick);
		}
	}
}
