/*
 * Fills one point entry from its payload (id, idx, enemy name, head icon, newly flag) and, when
 * Attack is pressed, posts a main_on_event "people" message to MainTaskScence carrying that
 * point's id and index. getBtnPos gives the guide the button's world position.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M_TollgatePointItem : MonoBehaviour
{
	public V_TollgatePointItem Viewer;
	public NotificationCenter Msger;
	private string pointId;
	private int _index;

	public virtual void Init(haxe.lang.DynamicObject _data)
	{
		pointId = (string)RuntimeServices.Coerce(Reflect.field(_data, "id"), typeof(string));
		_index = RuntimeServices.UnboxInt32(Reflect.field(_data, "idx"));
		var _isNew = RuntimeServices.UnboxBoolean(Reflect.field(_data, "IsNewly"));
		Viewer.EnemyName.text = (string)RuntimeServices.Coerce(Reflect.field(_data, "EnemyName"), typeof(string));
		Viewer.HeadIcon.spriteName = (string)RuntimeServices.Coerce(Reflect.field(_data, "lineupRes"), typeof(string));
		// A newly unlocked point shows the Newly marker instead of the pass marker.
		if (_isNew)
		{
			Viewer.PassObj.SetActive(false);
			Viewer.Newly.SetActive(true);
		}
		else
		{
			Viewer.PassObj.SetActive(true);
			Viewer.Newly.SetActive(false);
		}

		Viewer.AttackBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.AttackBtn, "Attack")));
	}

	public virtual Vector3 getBtnPos()
	{
		return Viewer.AttackBtn.transform.position;
	}

	/// <summary>
	/// Only the name "Attack" posts anything; the id and idx stored by Init become EventParam's
	/// currentPoint and pointIndex.
	/// </summary>
	public virtual void on_click(MVCPassObject e)
	{
		if (e.name == "Attack")
		{
			var _msg = new haxe.lang.DynamicObject();
			var _fromData = new haxe.lang.DynamicObject();
			Reflect.setField(_fromData, "currentPoint", pointId);
			Reflect.setField(_fromData, "pointIndex", _index);
			Reflect.setField(_msg, "EventType", "click");
			Reflect.setField(_msg, "EventNode", "MainTaskScence");
			Reflect.setField(_msg, "EventFrom", "UIDuplicate");
			Reflect.setField(_msg, "EventParam", _fromData);
			Reflect.setField(_msg, "EventThingsName", "people");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
		}
	}
}
