using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// The online reward window: a row per gift (C_OnlineRewardItem under TableNode). It shows what
/// the logic sends on "on_HxOnlineReward" (Init with the list of gifts, Hide) and sends its
/// clicks back as OnlineReward / UIOnlineReward events (Hide, Receive); its other button opens
/// the opening event.
/// </summary>
[System.Serializable]
public class M_OnlineReward : MonoBehaviour
{
	public V_OnlineReward Viewer;

	public NotificationCenter Msger;

	private List<ControlBase> rows = new List<ControlBase>();

	public void Init()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxOnlineReward");
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Hide")));
		Viewer.GoToOpen.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "GoToOpen")));
		// Observers are registered before this is posted, so the first list sent in reply is not missed.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject e)
	{
		if (e.name == "GoToOpen")
		{
			DynamicObject eventData = new DynamicObject();
			Reflect.setField(eventData, "EventType", "click");
			Reflect.setField(eventData, "EventNode", "Menu");
			Reflect.setField(eventData, "EventFrom", "UIMenuServicePacks");
			Reflect.setField(eventData, "EventThingsName", "Show");
			Reflect.setField(eventData, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		else
		{
			Send(this, e.name, null);
		}
	}

	private void on_HxOnlineReward(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(thingsName, "Init"))
		{
			foreach (ControlBase row in rows)
				row.Destroy();
			rows.Clear();
			global::Array gifts = (global::Array)Reflect.field(e.data, "EventParam");
			for (int i = 0; i < gifts.length; i++)
			{
				C_OnlineRewardItem item = new C_OnlineRewardItem();
				item.Build(Msger, transform, Viewer.TableNode, new Vector3(0f, -100f * i, 0f), (DynamicObject)gifts[i]);
				rows.Add(item);
			}
		}
		else if (RuntimeServices.EqualityOperator(thingsName, "Hide"))
		{
			Destroy(Viewer.gameObject);
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Sends a click of the online reward windows to the logic.
	/// </summary>
	public static void Send(Component _sender, string _thingsName, object _param)
	{
		DynamicObject eventData = new DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "OnlineReward");
		Reflect.setField(eventData, "EventFrom", "UIOnlineReward");
		Reflect.setField(eventData, "EventThingsName", _thingsName);
		Reflect.setField(eventData, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(_sender, "main_on_event", eventData);
	}
}
