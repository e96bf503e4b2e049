using UnityEngine;
using haxe.lang;

/// <summary>
/// The popup of a mission completed ({Id, MissionName, MissionContent}): its receive button asks
/// for the mission's reward (Receive with the Id), its list button opens the mission window (the
/// main scene's mission menu); both close it (DestroyMissionEffect on the messenger).
/// </summary>
[System.Serializable]
public class M_MissionCompleteEffect : MonoBehaviour
{
	public V_MissionCompleteEffect Viewer;

	public NotificationCenter Msger;

	private object id;

	public void Start()
	{
		Viewer.ReciveBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Receive")));
		Viewer.MissionListBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "MissionList")));
	}

	public void SetInfo(DynamicObject _info)
	{
		id = Reflect.field(_info, "Id");
		Viewer.MissionName.text = Reflect.field(_info, "MissionName") + "";
		Viewer.MissionContent.text = Reflect.field(_info, "MissionContent") + "";
	}

	private void on_click(MVCPassObject e)
	{
		if (e.name == "Receive")
		{
			M_Mission.Send(this, "Receive", id);
		}
		else
		{
			DynamicObject eventData = new DynamicObject();
			Reflect.setField(eventData, "EventType", "click");
			Reflect.setField(eventData, "EventNode", "Menu");
			Reflect.setField(eventData, "EventFrom", "UIMenuDaily");
			Reflect.setField(eventData, "EventThingsName", "Show");
			Reflect.setField(eventData, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		Msger.PostNotification(this, "DestroyMissionEffect");
	}
}
