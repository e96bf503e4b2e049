using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Greys out the widgets under its object, and gives them back their colours.
/// </summary>
[System.Serializable]
public class SetGrey : MonoBehaviour
{
	private Dictionary<UIWidget, Color> colors = new Dictionary<UIWidget, Color>();

	public void ChangeGrey()
	{
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>())
		{
			if (!colors.ContainsKey(widget))
			{
				colors[widget] = widget.color;
			}
			widget.color = Color.grey;
		}
	}

	public void ResetColor()
	{
		foreach (KeyValuePair<UIWidget, Color> pair in colors)
		{
			pair.Key.color = pair.Value;
		}
		colors.Clear();
	}
}
