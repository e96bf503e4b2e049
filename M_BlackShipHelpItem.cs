/*
 * Init hooks the save button, SetInfo keeps the player id and fills the name and level labels, and
 * a click posts that id to the default notification center as a Save event.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

/// <summary>
/// A servant asking for help, in the capture tab's rescue list; its button rescues that player.
/// </summary>
[Serializable]
public class M_BlackShipHelpItem : MonoBehaviour
{
	public V_BlackShipHelpItem Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// Stays 0 until SetInfo runs, so a click before SetInfo sends 0.
	/// </summary>
	private double playerId;

	public virtual void Init()
	{
		Viewer.SaveBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SaveBtn")));
	}

	public virtual void SetInfo(object _info)
	{
		playerId = RuntimeServices.UnboxDouble(Reflect.field(_info, "playerId"));
		// Concatenating with string.Empty turns a missing name into an empty label; a level of 12
		// shows as "Lv.12".
		Viewer.Name.text = string.Empty + Reflect.field(_info, "name");
		Viewer.LevelNum.text = "Lv." + Reflect.field(_info, "level");
	}

	private void on_click(MVCPassObject e)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
		Reflect.setField(dynamicObject, "EventNode", "GripServant");
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventParam", playerId);
		Reflect.setField(dynamicObject, "EventThingsName", "Save");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
