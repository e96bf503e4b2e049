/*
 * Init hooks the help button, keeps the player id and fills the name and level labels in one call;
 * a click posts that id to the default notification center as a Help event.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

/// <summary>
/// A player a servant can ask for help, in the capture tab's save list; its button asks that player.
/// </summary>
[Serializable]
public class M_SaveListItem : MonoBehaviour
{
	public V_SaveListItem Viewer;
	public NotificationCenter Msger;
	private double playerId;

	public virtual void Init(DynamicObject _info)
	{
		Viewer.HelpBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HelpBtn")));
		playerId = RuntimeServices.UnboxDouble(Reflect.field(_info, "playerId"));
		Viewer.Name.text = string.Empty + Reflect.field(_info, "name");
		// A missing name gives an empty label; a level of 30 shows as "Lv.30".
		Viewer.LevelNum.text = "Lv." + Reflect.field(_info, "level");
	}

	private void on_click(MVCPassObject e)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
		Reflect.setField(dynamicObject, "EventNode", "GripServant");
		Reflect.setField(dynamicObject, "EventType", "click");
		// Uses the same event source and node as the rescue item; only EventThingsName tells Help
		// from Save.
		Reflect.setField(dynamicObject, "EventParam", playerId);
		Reflect.setField(dynamicObject, "EventThingsName", "Help");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
