/*
 * Renders one hero card in a lineup and handles its three buttons. SetHeroIconInfo fills the card
 * and stores heroId and the equip flag. Start calls AddEvent, which wires the buttons and
 * subscribes to "HeroIconClickEvent" on the shared Msger. Every card on that Msger receives each
 * icon click. The clicked card shows its menu and posts a guide message, and the others hide
 * theirs.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class M_HeroIconItem : MonoBehaviour
{
	public V_HeroIconItem Viewer;

	public NotificationCenter Msger;

	public string heroId;

	private bool isEquip;

	public M_HeroIconItem()
	{
	}

	public virtual void AddEvent()
	{
		Viewer.IconClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "IconClick")));
		Viewer.ReplaceClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "ReplaceClick")));
		Viewer.InfoClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "InfoClick")));
		// The observer is called by name, so the private HeroIconClickEvent method is its target.
		Msger.AddObserver(this, "HeroIconClickEvent");
	}

	public virtual void Start()
	{
		AddEvent();
	}

	public virtual void on_click(MVCPassObject _v)
	{
		if ("IconClick" == _v.name)
		{
			// Equipped heroes post nothing on an icon click, so no card's menu changes.
			if (!isEquip)
			{
				// The card's own GameObject is the payload that each receiver compares against
				// itself.
				Msger.PostNotification(null, "HeroIconClickEvent", ((Component)this).gameObject);
			}
		}
		else if ("ReplaceClick" == _v.name)
		{
			Msger.PostNotification(null, "ChangeHeroSelected", heroId);
		}
		else if ("InfoClick" == _v.name)
		{
			sendMessage(heroId, "Battle_Array", "UIBattle_Array", "GetHeroInfo");
		}
	}

	public virtual Vector3 getHeadPos()
	{
		return ((Component)Viewer.IconClickEvent).transform.position;
	}

	public virtual Vector3 getBtnPos()
	{
		return ((Component)Viewer.ReplaceClickEvent).transform.position;
	}

	private void sendMessage(object param, string _node, string _form, string ThingsName)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", _node);
		Reflect.setField(dynamicObject, "EventFrom", _form);
		Reflect.setField(dynamicObject, "EventThingsName", ThingsName);
		Reflect.setField(dynamicObject, "EventParam", param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}

	public virtual void SetHeroIconInfo(object _param, int _type)
	{
		object obj = Reflect.field(_param, "Color");
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		string text = (string)obj;
		// Only "Gold" swaps the background. Other values leave the current sprite in place.
		if ("Gold" == text)
		{
			Viewer.BgSprite.spriteName = "t_0002_jincard";
		}
		UISprite heroHeadBmpSprite = Viewer.HeroHeadBmpSprite;
		object obj2 = Reflect.field(_param, "HeadMap");
		if (!(obj2 is string))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(string));
		}
		heroHeadBmpSprite.spriteName = (string)obj2;
		UIButton headBtn = Viewer.HeadBtn;
		object obj3 = Reflect.field(_param, "HeadMap");
		if (!(obj3 is string))
		{
			obj3 = RuntimeServices.Coerce(obj3, typeof(string));
		}
		headBtn.normalSprite = (string)obj3;
		Viewer.HeadBorderSprite.spriteName = UtilTools.GetMapBorderByQuality(text);
		Viewer.HeroSkillsLabel.text = RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "Profession"));
		int num = RuntimeServices.UnboxInt32(Reflect.field(_param, "HeroStarLevel"));
		int i;
		// Only the first num stars are set and later ones are not reset, so num must not exceed
		// the HeroStarSprite length.
		for (i = 0; i < num; i++)
		{
			Viewer.HeroStarSprite[i].spriteName = "b_0002_bigstar";
		}
		isEquip = RuntimeServices.UnboxBoolean(Reflect.field(_param, "IsEquip"));
		// The equip label is cleared only for unequipped heroes. Otherwise it keeps its existing
		// text.
		if (!isEquip)
		{
			Viewer.IsEquipLabel.text = string.Empty;
		}
		if (RuntimeServices.UnboxBoolean(Reflect.field(_param, "IsGather")))
		{
			Viewer.IsGatherObj.active = true;
		}
		else
		{
			Viewer.IsGatherObj.active = false;
		}
		int num2 = RuntimeServices.UnboxInt32(Reflect.field(_param, "StrengthenLevel"));
		// A positive level shows with a plus sign, so level 3 becomes "+3". Zero or less shows
		// nothing.
		if (0 < num2)
		{
			Viewer.StrengthenLv.text = RuntimeServices.op_Addition("+", num2);
		}
		else
		{
			Viewer.StrengthenLv.text = string.Empty;
		}
		object obj4 = Reflect.field(_param, "HeroId");
		if (!(obj4 is string))
		{
			obj4 = RuntimeServices.Coerce(obj4, typeof(string));
		}
		heroId = (string)obj4;
		// Type 2 relabels the replace button. Other types keep its existing label.
		if (2 == _type)
		{
			Viewer.ReplaceBtnLabel.text = "上  阵";
		}
	}

	private void HeroIconClickEvent(Notification e)
	{
		// Matching the payload against this card makes the click behave like a single selection
		// across all cards sharing Msger.
		if (RuntimeServices.EqualityOperator(e.data, ((Component)this).gameObject))
		{
			sendMessage("lineupclick", "Guide", "UIGuide", "UICheck");
			Viewer.BtnMenu.active = true;
		}
		else
		{
			Viewer.BtnMenu.active = false;
		}
	}
}
