using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// One member row of the cheer list ({Id, Name, ProgressLevel, Status, CanCheer}); the cheer
/// button is greyed when the member cannot be cheered; both buttons send the member's id.
/// </summary>
[System.Serializable]
public class M_MemberInfo : MonoBehaviour
{
	public V_MemberInfo Viewer;

	public NotificationCenter Msger;

	private object Id;

	public virtual void Start()
	{
		Viewer.Btn_AskCheer.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "AskCheer")));
		Viewer.Btn_Cheer.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Cheer")));
	}

	public virtual void SetInfo(object _param)
	{
		Id = Reflect.field(_param, "Id");
		Viewer.Playername.text = Reflect.field(_param, "Name") + "";
		Viewer.ProgressLevel.text = Reflect.field(_param, "ProgressLevel") + "";
		Viewer.StatusLabel.text = Reflect.field(_param, "Status") + "";
		if (RuntimeServices.ToBool(Reflect.field(_param, "CanCheer")))
		{
			Viewer.set_grey.ResetColor();
		}
		else
		{
			Viewer.set_grey.ChangeGrey();
		}
	}

	public virtual void on_click(MVCPassObject _v)
	{
		DynamicObject eventData = new DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "CheerList");
		Reflect.setField(eventData, "EventFrom", "UICheerList");
		Reflect.setField(eventData, "EventThingsName", _v.name);
		Reflect.setField(eventData, "EventParam", Id);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
	}
}
