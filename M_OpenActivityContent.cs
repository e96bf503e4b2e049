using System;
using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// The opening event's window: a tab per activity, the page of the activity shown (built through
/// its C_ controller inside this window), a red dot per tab and the gift tips. It shows what
/// HxOpenActivity sends as "HxServicePacks" and sends its clicks back to it.
/// </summary>
[System.Serializable]
public class M_OpenActivityContent : MonoBehaviour
{
	public V_OpenActivityContent Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// The page ids of activities 1 to 6 and the window of each page: activities 2 and 3 have no
	/// page window of their own and use the one of the 7th day, whose sections look the same.
	/// </summary>
	private static string[] pageIds = { "CelebrateOpen", "RegisteTwo", "RegisteThree", "RegisteSeven", "RegisteTwentyFirst", "RegisteTwentyEighth" };

	private static Type[] pageWindows = { typeof(C_OpenActivityDayOne), typeof(C_OpenActivityDaySeven), typeof(C_OpenActivityDaySeven), typeof(C_OpenActivityDaySeven), typeof(C_OpenActivityDay21), typeof(C_OpenActivityDay28) };

	private ControlBase page;

	public void Init()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxServicePacks");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxServicePacksRedPot");
		for (int i = 0; i < pageIds.Length; i++)
			Viewer.TabBtn[i].onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, pageIds[i])));
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Hide")));
		// Hidden until the logic sends Show, which follows the first page.
		Viewer.gameObject.SetActive(false);
		// Observers are registered before this is posted, so the first page sent in reply is not missed.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject e)
	{
		Send(this, e.name, null);
	}

	private void on_HxServicePacks(Notification e)
	{
		string id = Reflect.field(e.data, "EventThingsName") + "";
		object param = Reflect.field(e.data, "EventParam");
		int index = System.Array.IndexOf(pageIds, id);
		if (index >= 0)
		{
			if (page == null || page.GetType() != pageWindows[index])
			{
				if (page != null)
					page.Destroy();
				page = (ControlBase)Activator.CreateInstance(pageWindows[index]);
				page.Build(Msger, transform, Viewer.transform);
			}
			page.modeler.GetComponent<M_OpenActivityPage>().SetInfo(param);
		}
		else if (id == "Show")
		{
			Viewer.gameObject.SetActive(true);
		}
		else if (id == "Hide")
		{
			Destroy(Viewer.gameObject);
			Destroy(gameObject);
		}
		else if (id == "CheckInfo" && param != null)
		{
			new C_OAItemDes().Build(Msger, (DynamicObject)param);
		}
	}

	private void on_HxServicePacksRedPot(Notification e)
	{
		global::Array redPot = (global::Array)Reflect.field(e.data, "EventParam");
		for (int i = 0; i < pageIds.Length; i++)
			Viewer.RedPot[i].SetActive(RuntimeServices.ToBool(redPot[i]));
	}

	/// <summary>
	/// Sends a click of the opening event's windows to the logic (HxOpenActivity.event_in).
	/// </summary>
	public static void Send(Component _sender, string _thingsName, object _param)
	{
		DynamicObject eventData = new DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", "ServicePacks");
		Reflect.setField(eventData, "EventFrom", "UIServicePacks");
		Reflect.setField(eventData, "EventThingsName", _thingsName);
		Reflect.setField(eventData, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(_sender, "main_on_event", eventData);
	}
}

/// <summary>
/// What the page models share: each section of the page sent fills one slot of the page's view
/// (title and description), its items become rows (C_OAListItem) under the slot's content node,
/// and a section that ends in a card pick gets its claim button (C_OABtnItem) under the slot's
/// button node, on the pages that have one.
/// </summary>
[System.Serializable]
public class M_OpenActivityPage : MonoBehaviour
{
	public NotificationCenter Msger;

	private List<ControlBase> rows = new List<ControlBase>();

	/// <summary>
	/// The page is filled by SetInfo once the content window has its activity's data.
	/// </summary>
	public void Init()
	{
	}

	public virtual void SetInfo(object _page)
	{
	}

	protected void ShowSections(object _page, UILabel[] _titleName, UILabel[] _activityDes, Transform[] _contentNode, Transform[] _btnNode)
	{
		foreach (ControlBase row in rows)
			row.Destroy();
		rows.Clear();
		global::Array sections = ( _page as global::Array ) ?? new Array<object>();
		for (int i = 0; i < sections.length && i < _titleName.Length; i++)
		{
			object section = sections[i];
			_titleName[i].text = Reflect.field(section, "Title") + "";
			_activityDes[i].text = Reflect.field(section, "Des") + "";
			global::Array items = ( Reflect.field(section, "Items") as global::Array ) ?? new Array<object>();
			for (int j = 0; j < items.length; j++)
			{
				C_OAListItem item = new C_OAListItem();
				item.Build(Msger, transform, _contentNode[i], new Vector3(0f, -100f * j, 0f), (DynamicObject)items[j]);
				rows.Add(item);
			}
			if (_btnNode != null && Reflect.hasField(section, "Card"))
			{
				C_OABtnItem button = new C_OABtnItem();
				button.Build(Msger, transform, _btnNode[i], (DynamicObject)section);
				rows.Add(button);
			}
		}
	}
}
