using UnityEngine;

/// <summary>
/// One gem of the refining screen's gem list (a copy of V_GemWashList.Item): it shows the gem's
/// icon.
/// </summary>
[System.Serializable]
public class GemWashItem : MonoBehaviour
{
	public UISprite Icon;

	public virtual void SetIcon(object _gem)
	{
		Icon.spriteName = Reflect.field(_gem, "Map") + "";
	}
}
