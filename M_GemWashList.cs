/*
 * Fills a scrollable grid of gem items from a Haxe array and forwards its three buttons as
 * requests. The hide button posts on Msger, and the other two go out as "main_on_event"
 * notifications on the default center. Items are laid out five to a row.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable()]
public class M_GemWashList : MonoBehaviour
{
	public V_GemWashList Viewer;
	public NotificationCenter Msger;
	
	public virtual void AddEvent()
	{
		Viewer.HideClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HideClickEvent")));
		Viewer.EmoGameClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "EmoGameClick")));
		Viewer.HaiDiClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HaiDiClick")));
		// Besides direct SetInfo calls, the list also refreshes when "GemWashListInit" is posted
		// on Msger.
		Msger.AddObserver(this, "GemWashListInit");
	}
	
	public virtual void Start()
	{
		AddEvent();
	}
	
	public virtual void on_click(MVCPassObject _v)
	{
		if ("HideClickEvent" == _v.name)
		{
			// "GemWashListHideEvent" is the name M_GemWash observes to destroy its list.
			Msger.PostNotification(this, "GemWashListHideEvent");
		}
		else if ("EmoGameClick" == _v.name)
		{
			sendMessage(null, "Menu", "UIZodia", "Show");
		}
		else if ("HaiDiClick" == _v.name)
		{
			sendMessage(null, "Menu", "UISuppress", "Show");
		}
	}
	
	public virtual void GemWashListInit(Notification e)
	{
		SetInfo(Reflect.field(e.data, "Gems"));
	}
	
	/// <summary>
	/// An empty array only shows EmptyObj and creates no items. Item i sits in column i % 5 and row
	/// i / 5, 120 units apart from (-250, 270). For example, i = 7 is column 2, row 1, placed at
	/// (-10, 150). Each copy's GemWashItem gets its array entry.
	/// </summary>
	public virtual void SetInfo(object _param)
	{
		int length = HxArray.getLength((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(_param, typeof(Array)));
		if (length == 0)
		{
			Viewer.EmptyObj.active = true;
		}
		Transform item = null;
		GemWashItem gemWashItem = null;
		int column = default(int);
		int row = default(int);
		for (int i = 0; i < length; i++)
		{
			column = i % 5;
			row = i / 5;
			item = (Transform)UnityEngine.Object.Instantiate(Viewer.Item);
			item.parent = Viewer.ScrollView;
			item.localScale = new Vector3(1, 1, 1);
			item.localPosition = new Vector3(-250 + column * 120, 270 - row * 120, 0);
			gemWashItem = (GemWashItem)item.GetComponent(typeof(GemWashItem));
			gemWashItem.SetIcon(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(_param, typeof(Array)), i));
		}
	}
	
	private void sendMessage(object _param, string _node, string _from, string _thingsName)
	{
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", _node);
		Reflect.setField(dynamicObject, "EventFrom", _from);
		Reflect.setField(dynamicObject, "EventThingsName", _thingsName);
		Reflect.setField(dynamicObject, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
