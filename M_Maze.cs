/*
 * Start hooks every button to on_click, hides the explanation, subscribes to on_HxMaze and then
 * announces that the prefab is ready; all other clicks become main_on_event posts on the default
 * center.
 */
using System;
using UnityEngine;
using haxe.lang;

/// <summary>
/// The maze. "on_HxMaze" "Init" ({ActionNum, KeyNum, CurrentLevel, CoolTime}) fills the operating
/// area, whose buttons go to the logic by name (Start says whether a key is used); the return
/// button tells it "Hide", and the explanation opens and closes here.
/// </summary>
[Serializable]
public class M_Maze : MonoBehaviour
{
	public V_Maze Viewer;
	public NotificationCenter Msger;

	public virtual void Start()
	{
		AddClick(Viewer.ReturnBtn, "Hide");
		AddClick(Viewer.StartBtn, "Start");
		AddClick(Viewer.OneKeyClearanceBtn, "OneKeyClearance");
		AddClick(Viewer.BuyActionNumBtn, "BuyActionNum");
		AddClick(Viewer.BuyKeyNumBtn, "BuyKeyNum");
		AddClick(Viewer.CleanCoolTime, "CleanCoolTime");
		AddClick(Viewer.ReceiveRewardBtn, "ReceiveReward");
		AddClick(Viewer.RankingBtn, "Ranking");
		AddClick(Viewer.ExplainBtn, "Explain");
		AddClick(Viewer.ExplainHideBtn, "ExplainHide");
		Viewer.Explain.active = false;
		// Listening starts before CreatePerfabDone is posted, so any reply to it can already reach
		// on_HxMaze.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMaze");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void AddClick(MVCEventTrigger _btn, string _name)
	{
		_btn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, _name)));
	}

	private void on_click(MVCPassObject _v)
	{
		// These two never reach the logic: Explain shows the panel and ExplainHide hides it.
		if ("Explain" == _v.name || "ExplainHide" == _v.name)
		{
			Viewer.Explain.active = "Explain" == _v.name;
			return;
		}
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "Maze");
		Reflect.setField(dynamicObject, "EventFrom", "UIMaze");
		Reflect.setField(dynamicObject, "EventThingsName", _v.name);
		// The (object) cast lets the conditional mix the value with null; for example, Start sends
		// isUseKey.value and BuyKeyNum sends null.
		Reflect.setField(dynamicObject, "EventParam", "Start" == _v.name ? (object)Viewer.isUseKey.value : null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}

	private void on_HxMaze(Notification e)
	{
		// Static Equals compares the strings by value, so any other or missing EventThingsName is
		// ignored.
		if (!Equals(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			return;
		}
		object param = Reflect.field(e.data, "EventParam");
		// Adding "" turns each value into text and a null into an empty label; an ActionNum of 5
		// shows as "5".
		Viewer.ActionNum.text = Reflect.field(param, "ActionNum") + "";
		Viewer.KeyNum.text = Reflect.field(param, "KeyNum") + "";
		Viewer.CurrentLevel.text = Reflect.field(param, "CurrentLevel") + "";
		Viewer.CoolTime.text = Reflect.field(param, "CoolTime") + "";
	}
}
