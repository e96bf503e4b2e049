using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// The mission window: two tabs (missions and daily missions) and the rows of the tab shown,
/// copies of the tab's row template under Listview. It shows what the logic sends on
/// "on_HxMission" (Mission or Daily with the list of rows, Hide) and sends its clicks back as
/// Mission / UIMission events (Mission, Daily, Hide).
/// </summary>
[System.Serializable]
public class M_Mission : MonoBehaviour
{
	public V_Mission Viewer;

	public NotificationCenter Msger;

	private List<C_Mission_Item> rows = new List<C_Mission_Item>();

	public void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxMission");
		Viewer.MissionTab.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Mission")));
		Viewer.DailyTab.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Daily")));
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Hide")));
		Viewer.MissionItem.SetActive(false);
		Viewer.DailyItem.SetActive(false);
		// Observers are registered before this is posted, so the first list sent in reply is not missed.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject e)
	{
		Send(this, e.name, null);
	}

	private void on_HxMission(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		if (RuntimeServices.EqualityOperator(thingsName, "Mission") || RuntimeServices.EqualityOperator(thingsName, "Daily"))
		{
			ShowList(RuntimeServices.EqualityOperator(thingsName, "Daily"), (global::Array)Reflect.field(e.data, "EventParam"));
		}
		else if (RuntimeServices.EqualityOperator(thingsName, "Hide"))
		{
			Object.Destroy(Viewer.gameObject);
			Object.Destroy(gameObject);
		}
	}

	/// <summary>
	/// The tab shown cannot be clicked again; its rows replace the ones shown, 100 apart from the top.
	/// </summary>
	private void ShowList(bool _daily, global::Array _list)
	{
		Viewer.MissionButton.isEnabled = _daily;
		Viewer.DailyButton.isEnabled = !_daily;
		Destroy();
		for (int i = 0; i < _list.length; i++)
		{
			GameObject row = (GameObject)Object.Instantiate(_daily ? Viewer.DailyItem : Viewer.MissionItem);
			row.transform.parent = Viewer.Listview;
			row.transform.localPosition = new Vector3(0f, -100f * i, 0f);
			row.SetActive(true);
			C_Mission_Item item = new C_Mission_Item();
			item.Build(Msger, row, transform);
			item.modeler.GetComponent<M_Mission_Item>().SetInfo(_list[i]);
			rows.Add(item);
		}
	}

	public void Destroy()
	{
		foreach (C_Mission_Item row in rows)
			row.Destroy();
		rows.Clear();
	}

	/// <summary>
	/// Sends a click of the mission windows to the logic.
	/// </summary>
	public static void Send(Component _sender, string _thingsName, object _param)
	{
		DynamicObject eventData = new DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "Mission");
		Reflect.setField(eventData, "EventFrom", "UIMission");
		Reflect.setField(eventData, "EventThingsName", _thingsName);
		Reflect.setField(eventData, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(_sender, "main_on_event", eventData);
	}
}
