/*
 * Wires the skip button so that a click posts "main_on_event" on the default center, asking the
 * UIFighter node for ViewResult.
 */
using System;
using haxe.lang;


[System.Serializable]
public class M_FightSkipBtn : UnityEngine.MonoBehaviour {
	
	public V_FightSkipBtn Viewer;
	public global::NotificationCenter Msger;
	
	public virtual void Init(){
		Viewer.SkipBtn.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(this, "SkipBtn")));
	}
	
	public virtual void on_click(global::MVCPassObject e) {
		// The name check matches the "SkipBtn" tag set in Init. EventParam is null because the
		// request carries no data.
		if (e.name == "SkipBtn") {
			global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
			global::Reflect.setField(tmpObj, "EventNode", "UIFighter");
			global::Reflect.setField(tmpObj, "EventType", "animation");
			global::Reflect.setField(tmpObj, "EventFrom", "UIFighter");
			global::Reflect.setField(tmpObj, "EventThingsName", "ViewResult");
			global::Reflect.setField(tmpObj, "EventParam", null);
			global::NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tmpObj);
		}
	}
}
