using UnityEngine;
using haxe.lang;

/// <summary>
/// One gem of the refining screen's gem list (a copy of V_GemWashList.Item): it shows the gem's
/// icon, and a click picks the gem for refining.
/// </summary>
[System.Serializable]
public class GemWashItem : MonoBehaviour
{
	public UISprite Icon;
	public MVCEventTrigger IconClick;
	private object gem;

	public virtual void Start()
	{
		IconClick.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SelectGem")));
	}

	public virtual void SetIcon(object _gem)
	{
		gem = _gem;
		Icon.spriteName = Reflect.field(_gem, "Map") + "";
	}

	/// <summary>
	/// The logic answers with "SelectGem" on "On_HxGemWashInit", which fills the refining screen.
	/// </summary>
	private void on_click(MVCPassObject _v)
	{
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "GemSuccinct");
		Reflect.setField(dynamicObject, "EventFrom", "UIGemSuccinct");
		Reflect.setField(dynamicObject, "EventThingsName", _v.name);
		Reflect.setField(dynamicObject, "EventParam", Reflect.field(gem, "Index"));
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
