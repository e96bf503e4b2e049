using UnityEngine;
using haxe.lang;

/// <summary>
/// The effect of a hero unlocked (the script of the V_UnlockHeroEffect prefab): shows the hero
/// sent ({Name, HeadMap}).
/// </summary>
[System.Serializable]
public class UnlockHero : MonoBehaviour
{
	public UILabel Name;
	public UISprite Head;

	public void setRewards(DynamicObject _rewards)
	{
		Name.text = Reflect.field(_rewards, "Name") + "";
		Head.spriteName = Reflect.field(_rewards, "HeadMap") + "";
	}
}
