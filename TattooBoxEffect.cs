using UnityEngine;

/// <summary>
/// The opening effect of a tattoo box, showing the box's icon.
/// </summary>
[System.Serializable]
public class TattooBoxEffect : MonoBehaviour
{
	public UISprite BoxIcon;

	public void setIcon(string _icon)
	{
		BoxIcon.spriteName = _icon;
	}
}
