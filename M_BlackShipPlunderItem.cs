/*
 * Backs one row of the plunder list. Init fills the owner, level, strength, gift content and icons
 * from a data object and keeps its id and num. The plunder button posts a "PlunderOther" click to
 * "main_on_event" carrying that num and id, the same num refreshRobNum uses as an index. SetColor
 * switches the row background between two tints.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;


[Serializable]
public class M_BlackShipPlunderItem : MonoBehaviour
{
	public V_BlackShipPlunderItem Viewer;

	public NotificationCenter Msger;

	private int id;

	private int num;

	/// <summary>
	/// Blue is opaque white and Green has its blue channel at about 0.71; these names are only the
	/// keys SetColor accepts.
	/// </summary>
	private Color Blue = new Color(1f, 1f, 1f, 1f);

	private Color Green = new Color(1f, 1f, 0.7058824f, 1f);

	public M_BlackShipPlunderItem()
	{
	}

	public virtual void Init(DynamicObject _data)
	{
		// Clicks arrive at on_click under the name "PlunderBtn".
		this.Viewer.PlunderBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "PlunderBtn")));
		this.id = RuntimeServices.UnboxInt32(Reflect.@field(_data, "id"));
		object strength = Reflect.@field(_data, "strength");
		object content = Reflect.@field(_data, "content");
		object ownerName = Reflect.@field(_data, "name");
		object level = Reflect.@field(_data, "level");
		object qualityValue = Reflect.@field(_data, "qualityLevel");
		if (!(qualityValue is string))
		{
			qualityValue = RuntimeServices.Coerce(qualityValue, typeof(string));
		}
		string quality = (string)qualityValue;
		object headPoint = Reflect.@field(_data, "headPoint");
		// num is sent back as "num" on plunder, and id as "indId".
		this.num = RuntimeServices.UnboxInt32(Reflect.@field(_data, "num"));
		this.Viewer.NameText.text = RuntimeServices.op_Addition("主人: ", ownerName);
		this.Viewer.LevelText.text = RuntimeServices.op_Addition("Lv. ", level);
		// Concatenating with an empty string turns any strength value into label text.
		this.Viewer.ForceText.text = RuntimeServices.op_Addition(strength, string.Empty);
		UILabel giftText = this.Viewer.GiftText;
		object giftContent = content;
		if (!(content is string))
		{
			giftContent = RuntimeServices.Coerce(giftContent, typeof(string));
		}
		giftText.text = (string)giftContent;
		UISprite iconPic = this.Viewer.IconPic;
		object iconName = headPoint;
		if (!(headPoint is string))
		{
			iconName = RuntimeServices.Coerce(iconName, typeof(string));
		}
		iconPic.spriteName = (string)iconName;
		// The border sprite is picked from the quality string through UtilTools.
		this.Viewer.IconBg.spriteName = UtilTools.GetMapBorderByQuality(quality);
	}

	private void on_click(MVCPassObject e)
	{
		if (e.name == "PlunderBtn")
		{
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventFrom", "UIBlackShopPlunder");
			Reflect.setField(dynamicObject, "EventNode", "BlackShop");
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventThingsName", "PlunderOther");
			DynamicObject dynamicObject2 = new DynamicObject();
			// Both values were captured at Init, so the request refers to the row as it was built.
			Reflect.setField(dynamicObject2, "num", this.num);
			Reflect.setField(dynamicObject2, "indId", this.id);
			Reflect.setField(dynamicObject, "EventParam", dynamicObject2);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	public virtual void SetColor(string _color)
	{
		// Any string other than these two leaves the colour unchanged.
		if (_color == "BLUE")
		{
			this.Viewer.ItemBg.color = this.Blue;
		}
		if (_color == "GREEN")
		{
			this.Viewer.ItemBg.color = this.Green;
		}
	}
}
