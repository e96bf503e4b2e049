/*
 * Shows one selectable option card. Init fills the cost, duration, gift, career and icons from a
 * data object and keeps gold, Location and locInd. Clicking the work button posts a "Choose" event
 * carrying those three values to "main_on_event", then asks Msger to destroy the "StoreMain"
 * controller. getPos exposes the button's world position.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;


[Serializable]
public class M_BlackShipStoreItem : MonoBehaviour
{
	public V_BlackShipStoreItem Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// The raw "Location" value from the data, forwarded unchanged in the Choose event.
	/// </summary>
	private object location;

	private int gold;

	private int locInd;

	public virtual Vector3 getPos()
	{
		// A world-space position, not the local one.
		return this.Viewer.WorkBtn.transform.position;
	}

	public virtual void Init(DynamicObject _data)
	{
		this.Viewer.WorkBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "WorkBtn")));
		object content = Reflect.@field(_data, "content");
		object point = Reflect.@field(_data, "point");
		object time = Reflect.@field(_data, "time");
		object color = Reflect.@field(_data, "color");
		object career = Reflect.@field(_data, "career");
		this.gold = RuntimeServices.UnboxInt32(Reflect.@field(_data, "gold"));
		this.location = Reflect.@field(_data, "Location");
		this.locInd = RuntimeServices.UnboxInt32(Reflect.@field(_data, "locInd"));
		// The cost label is set only when gold is positive; otherwise it keeps whatever text it
		// already had.
		if (this.gold > 0)
		{
			this.Viewer.CostDes.text = RuntimeServices.op_Addition("消耗钻石: ", this.gold);
		}
		// The time value is followed by a fixed suffix.
		this.Viewer.TimeDes.text = RuntimeServices.op_Addition(time, "分钟产出:");
		UILabel giftItemText = this.Viewer.GiftItemText;
		object giftContent = content;
		if (!(content is string))
		{
			giftContent = RuntimeServices.Coerce(giftContent, typeof(string));
		}
		giftItemText.text = (string)giftContent;
		UILabel typeText = this.Viewer.TypeText;
		object careerName = career;
		if (!(career is string))
		{
			careerName = RuntimeServices.Coerce(careerName, typeof(string));
		}
		typeText.text = (string)careerName;
		UISprite headIcon = this.Viewer.HeadIcon;
		object iconName = point;
		if (!(point is string))
		{
			iconName = RuntimeServices.Coerce(iconName, typeof(string));
		}
		headIcon.spriteName = (string)iconName;
		UISprite bgFont = this.Viewer.BgFont;
		object quality = color;
		if (!(color is string))
		{
			quality = RuntimeServices.Coerce(quality, typeof(string));
		}
		bgFont.spriteName = UtilTools.GetMapBorderByQuality((string)quality);
		// "Gold" also swaps the back sprite; other colours keep the existing back.
		if (RuntimeServices.EqualityOperator(color, "Gold"))
		{
			this.Viewer.BgBack.spriteName = "t_0002_jincard";
		}
	}

	public virtual void on_click(MVCPassObject e)
	{
		if (e.name == "WorkBtn")
		{
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventFrom", "UIManage");
			Reflect.setField(dynamicObject, "EventNode", "BlackShop");
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventThingsName", "Choose");
			DynamicObject dynamicObject2 = new DynamicObject();
			Reflect.setField(dynamicObject2, "gold", this.gold);
			Reflect.setField(dynamicObject2, "location", this.location);
			Reflect.setField(dynamicObject2, "locInd", this.locInd);
			Reflect.setField(dynamicObject, "EventParam", dynamicObject2);
			Reflect.setField(dynamicObject, "EventThingsName", "Choose");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
			// Sent after the Choose event, so the choice is posted before the controller is torn
			// down.
			this.Msger.PostNotification(this, "on_BlackShipDestroyController", "StoreMain");
		}
	}
}
