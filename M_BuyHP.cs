using UnityEngine;
using haxe.lang;

/// <summary>
/// The HP purchase popup ({Tips}): confirm asks the logic to buy (SettingPage, UIPersonInfo,
/// BuyHp) and both buttons close it (BuyHideClickEvent on the messenger).
/// </summary>
[System.Serializable]
public class M_BuyHP : MonoBehaviour
{
	public V_BuyHP Viewer;

	public NotificationCenter Msger;

	protected string buy = "BuyHp";

	public void Start()
	{
		Viewer.ConfirmBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Confirm")));
		Viewer.CancelBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Cancel")));
	}

	public void SetInfo(object _param)
	{
		Viewer.Tips.text = Reflect.field(_param, "Tips") + "";
	}

	private void on_click(MVCPassObject e)
	{
		if (e.name == "Confirm")
		{
			DynamicObject eventData = new DynamicObject();
			Reflect.setField(eventData, "EventType", "click");
			Reflect.setField(eventData, "EventNode", "SettingPage");
			Reflect.setField(eventData, "EventFrom", "UIPersonInfo");
			Reflect.setField(eventData, "EventThingsName", buy);
			Reflect.setField(eventData, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", eventData);
		}
		Msger.PostNotification(this, "BuyHideClickEvent");
	}
}
