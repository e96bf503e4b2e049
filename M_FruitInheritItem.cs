using System;
using UnityEngine;

/// <summary>
/// One fruit of the inheritance list. A click clears the other items' frames (HideShine on Msger),
/// frames this one and asks the logic to pick its fruit.
/// </summary>
[Serializable]
public class M_FruitInheritItem : MonoBehaviour
{
	public V_FruitInheritItem Viewer;
	public NotificationCenter Msger;
	private string id;

	public virtual void init()
	{
		Viewer.ClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "ClickName")));
	}

	/// <summary>
	/// Shows the fruit's Point icon, its Name and its Conditions line.
	/// </summary>
	public virtual void SetInfo(int _index, object _info)
	{
		id = Reflect.field(_info, "Id").ToString();
		Viewer.Icon.spriteName = Reflect.field(_info, "Point").ToString();
		Viewer.Name.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_info, "Name"));
		Viewer.Level.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_info, "Conditions"));
	}

	public virtual void SetSelectFrame(bool _show)
	{
		Viewer.Shine.gameObject.SetActive(_show);
	}

	private void on_click(MVCPassObject _v)
	{
		Msger.PostNotification(this, "HideShine");
		SetSelectFrame(true);
		haxe.lang.DynamicObject param = new haxe.lang.DynamicObject();
		Reflect.setField(param, "Id", id);
		Reflect.setField(param, "isInherit", true);
		haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
		Reflect.setField(sendData, "EventType", "click");
		Reflect.setField(sendData, "EventNode", "Sobriquet");
		Reflect.setField(sendData, "EventFrom", "UIInherit");
		Reflect.setField(sendData, "EventThingsName", "ClickName");
		Reflect.setField(sendData, "EventParam", param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", sendData);
	}
}
