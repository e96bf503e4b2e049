using UnityEngine;
using haxe.lang;

/// <summary>
/// Buy window of a group-purchase hero: its name and price ({HeroName, GesteBuy}) beside the
/// player's gold; the confirm click sends "Buy" with the page and sample id, and both buttons post
/// "CloseWindow" for the hero row that opened it.
/// </summary>
[System.Serializable]
public class M_Buy_WindowShow : MonoBehaviour
{
	public V_Buy_WindowShow Viewer;

	public NotificationCenter Msger;

	private int CurPage;

	private string SampleId;

	public virtual void Start()
	{
		Viewer.ConfirmBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "ConfirmBtn")));
		Viewer.CancelBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CancelBtn")));
	}

	public virtual void Init(object _param, int _gold, int _curPage)
	{
		CurPage = _curPage;
		SampleId = Reflect.field(_param, "SampleId") + "";
		Viewer.Name.text = Reflect.field(_param, "HeroName") + "";
		Viewer.Price.text = Reflect.field(_param, "GesteBuy") + "";
		Viewer.Gold.text = _gold + "";
	}

	public virtual void on_click(MVCPassObject _v)
	{
		if ("ConfirmBtn" == _v.name)
		{
			DynamicObject eventData = new DynamicObject();
			DynamicObject eventParam = new DynamicObject();
			Reflect.setField(eventParam, "CurPage", CurPage);
			Reflect.setField(eventParam, "SampleId", SampleId);
			Reflect.setField(eventData, "EventType", "click");
			Reflect.setField(eventData, "EventNode", "GroupBuy");
			Reflect.setField(eventData, "EventFrom", "UIGroupBuy");
			Reflect.setField(eventData, "EventThingsName", "Buy");
			Reflect.setField(eventData, "EventParam", eventParam);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		Msger.PostNotification(this, "CloseWindow");
	}
}
