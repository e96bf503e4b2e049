using System;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class M_BlackShipTraining : MonoBehaviour
{
	public M_BlackShipTraining () { }
	public V_BlackShipTraining Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// Only the Reap button is wired for clicks, routed through on_click by name.
	/// </summary>
	public virtual void Init ()
	{
		Msger.AddObserver(this, "on_TrainingRoomInit");
		Msger.AddObserver(this, "on_TrainingRoomRefresh");
		Viewer.ReapBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Reap")));
	}
	public virtual void on_TrainingRoomInit (Notification e)
	{
		object eventData = e.data;
		if (((object)(eventData as DynamicObject)) == null) eventData = RuntimeServices.Coerce(eventData, typeof(DynamicObject));
		DynamicObject _e = (DynamicObject)eventData;
		this.SetRoom(_e);
	}
	/// <summary>
	/// State 0 shows the room locked: lock sign on, normal name off, work sign hidden. States 1 and
	/// 2 both unlock, show the work sign and refresh experience from EventParam. Any other state
	/// leaves the view unchanged.
	/// </summary>
	private void SetRoom (DynamicObject e)
	{
		object state = Reflect.field(e,"state");
		if (RuntimeServices.EqualityOperator(state, 0))
		{
			this.LockSwitch("On");
			this.LightSwitch("Off");
			this.WorkSignSwitch("Off");
		}
		else if (RuntimeServices.EqualityOperator(state, 1))
		{
			this.LockSwitch("Off");
			this.LightSwitch("On");
			this.WorkSignSwitch("On");
			this.RefreshExp(e);
		}
		else if (RuntimeServices.EqualityOperator(state, 2))
		{
			this.LockSwitch("Off");
			this.LightSwitch("On");
			this.WorkSignSwitch("On");
			this.RefreshExp(e);
		}
	}
	/// <summary>
	/// "Lock" tints RoomLightOn blue; unknown strings change nothing.
	/// </summary>
	private void LightSwitch (string state)
	{
		if (state == "On")
		{
			this.Viewer.RoomLightOn.color = Color.white;
		}
		else if (state == "Off")
		{
			this.Viewer.RoomLightOn.color = Color.white;
		}
		else if (state == "Lock")
		{
			this.Viewer.RoomLightOn.color = Color.blue;
		}
	}
	/// <summary>
	/// Shows or hides the work sign; any other string changes nothing.
	/// </summary>
	private void WorkSignSwitch (string state)
	{
		if (state == "On")
		{
			this.Viewer.WorkSign.SetActive(true);
		}
		else if (state == "Off")
		{
			this.Viewer.WorkSign.SetActive(false);
		}
	}
	private void LockSwitch (string state)
	{
		if (state == "On")
		{
			this.Viewer.LockSign.SetActive(true);
			this.Viewer.NormalName.SetActive(false);
		}
		else if (state == "Off")
		{
			this.Viewer.LockSign.SetActive(false);
			this.Viewer.NormalName.SetActive(true);
		}
	}
	/// <summary>
	/// Reap posts on_UITrainingInit on the local Msger.
	/// </summary>
	private void on_click (MVCPassObject e)
	{
		if (e.name == "Reap")
		{
			this.Msger.PostNotification(this, "on_UITrainingInit");
		}
	}
	/// <summary>
	/// The label reads current/max, for example 30/100. The bar width comes from
	/// UtilTools.getBarScaleData given both values and 205. FullSign shows only when current
	/// exactly equals max.
	/// </summary>
	private void RefreshExp (DynamicObject e)
	{
		object EventParam = Reflect.field(e,"EventParam");
		float CurrentExp = RuntimeServices.UnboxSingle(Reflect.field(EventParam,"CurrentExp"));
		float MaxExp = RuntimeServices.UnboxSingle(Reflect.field(EventParam,"MaxExp"));
		string expText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(CurrentExp, "/"), MaxExp);
		this.Viewer.ExpLabel.text = expText;
		int barScaleData = UtilTools.getBarScaleData(CurrentExp,MaxExp,205);
		this.Viewer.RestExp.SetDimensions(barScaleData,this.Viewer.RestExp.height);
		if (CurrentExp == MaxExp) {
			this.Viewer.FullSign.SetActive(true);
		} else {
			this.Viewer.FullSign.SetActive(false);
		}
	}
}
