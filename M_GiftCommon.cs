/*
 * Runs a tab bar of shortcut buttons over a gold, copper and power display. Awake posts
 * "show_hide_maincore" with false and listens for "on_HxGiftCommon". Start listens for
 * "on_HxPlayer_Info" and wires each button with its index as the click data. Gift data goes
 * through initDate, which sets currentSelect, the currency labels and the button layout. on_click
 * compares a clicked index with currentSelect and posts a "main_on_event" request to open the
 * matching screen.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class M_GiftCommon : MonoBehaviour
{
	public V_GiftCommon Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// This is set only by initDate. Before the first gift data arrives it is 0, so clicks on tab 0
	/// are ignored until then.
	/// </summary>
	private int currentSelect;

	public M_GiftCommon()
	{
	}

	public virtual void Awake()
	{
		NotificationCenter.DefaultCenter().AsynPostNotification(this, "show_hide_maincore", false);
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGiftCommon");
	}

	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
		for (int i = 0; i < Extensions.get_length(Viewer.Btns); i++)
		{
			// The index is passed both as the name string and as the data object. on_click unboxes
			// the data.
			Viewer.Btns[i].onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.Btns[i], i.ToString(), i)));
		}
	}

	public virtual void on_HxPlayer_Info(Notification e)
	{
		object obj = Reflect.field(e.data, "EventParam");
		if (!(obj is DynamicObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		}
		DynamicObject dynamicObject = (DynamicObject)obj;
		Viewer.Gold.text = Reflect.field(dynamicObject, "Gold").ToString();
		// The copper label is filled from the "Money" field here, but from "Copper" in initDate.
		Viewer.Copper.text = Reflect.field(dynamicObject, "Money").ToString();
		Viewer.Power.text = Reflect.field(dynamicObject, "Power").ToString();
	}

	public virtual void on_HxGiftCommon(Notification e)
	{
		object obj = Reflect.field(e.data, "EventParam");
		if (!(obj is DynamicObject))
		{
			obj = RuntimeServices.Coerce(obj, typeof(DynamicObject));
		}
		initDate((DynamicObject)obj);
	}

	public virtual void on_click(MVCPassObject e)
	{
		int tab = RuntimeServices.UnboxInt32(e.data);
		// A click on the tab already selected posts nothing.
		if (tab != currentSelect)
		{
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventNode", "Menu");
			Reflect.setField(dynamicObject, "EventThingsName", "Show");
			Reflect.setField(dynamicObject, "EventParam", null);
			// Tabs 0 to 2 keep the "Menu" node and vary only EventFrom. Tabs 3 and 4 both target
			// the VIP screen, and tab 4 asks for "Charge" instead of "Show". An index outside 0 to
			// 4 posts with no EventFrom set.
			switch (tab)
			{
			case 0:
				Reflect.setField(dynamicObject, "EventFrom", "UIToy");
				break;
			case 1:
				Reflect.setField(dynamicObject, "EventFrom", "UIMenuMarket");
				break;
			case 2:
				Reflect.setField(dynamicObject, "EventFrom", "UIRechargePackage");
				break;
			case 3:
				Reflect.setField(dynamicObject, "EventNode", "Vip");
				Reflect.setField(dynamicObject, "EventFrom", "UIVip");
				break;
			case 4:
				Reflect.setField(dynamicObject, "EventNode", "Vip");
				Reflect.setField(dynamicObject, "EventFrom", "UIVip");
				Reflect.setField(dynamicObject, "EventThingsName", "Charge");
				break;
			}
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	/// <summary>
	/// Indexes Btns[0] to Btns[4] directly, so at least five buttons must be assigned, and "Select"
	/// must be a valid index into Btns.
	/// </summary>
	private void initDate(DynamicObject _data)
	{
		bool chargeGiftShow = RuntimeServices.UnboxBoolean(Reflect.field(_data, "ChargeGiftShow"));
		int chargeGiftNum = RuntimeServices.UnboxInt32(Reflect.field(_data, "ChargeGiftNum"));
		bool chargeGiftFlashShow = RuntimeServices.UnboxBoolean(Reflect.field(_data, "ChargeGiftFlashShow"));
		bool isRecharged = RuntimeServices.UnboxBoolean(Reflect.field(_data, "IsRecharged"));
		currentSelect = RuntimeServices.UnboxInt32(Reflect.field(_data, "Select"));
		Viewer.Power.text = Reflect.field(_data, "Power").ToString();
		Viewer.Gold.text = Reflect.field(_data, "Gold").ToString();
		Viewer.Copper.text = Reflect.field(_data, "Copper").ToString();
		Viewer.DoubleRecharge.SetActive(!isRecharged);
		// When the charge gift is hidden, button 2 is switched off and buttons 1 and 3 are spread
		// evenly between buttons 0 and 4. For firstX 0 and lastX 300 the spacing is 100, so button
		// 1 moves to 100 and button 3 to 200.
		if (!chargeGiftShow)
		{
			Viewer.Btns[2].gameObject.SetActive(false);
			float firstX = Viewer.Btns[0].transform.localPosition.x;
			float lastX = Viewer.Btns[4].transform.localPosition.x;
			float spacing = (lastX - firstX) / 3f;
			Vector3 localPosition = Viewer.Btns[1].transform.localPosition;
			localPosition.x = firstX + spacing;
			Viewer.Btns[1].transform.localPosition = localPosition;
			Vector3 localPosition2 = Viewer.Btns[3].transform.localPosition;
			localPosition2.x = firstX + 2f * spacing;
			Viewer.Btns[3].transform.localPosition = localPosition2;
		}
		else
		{
			// A count of zero or less clears the badge text rather than showing 0.
			if (chargeGiftNum > 0)
			{
				Viewer.ChargeGiftNum.text = chargeGiftNum.ToString();
			}
			else
			{
				Viewer.ChargeGiftNum.text = string.Empty;
			}
			Viewer.ChargeGift.SetActive(chargeGiftFlashShow);
		}
		// The highlight follows the selected button's x after any re-layout above, so the
		// hidden-gift positions are the ones used.
		float selectedX = Viewer.Btns[currentSelect].transform.localPosition.x;
		Vector3 localPosition3 = Viewer.SelectEffect.localPosition;
		localPosition3.x = selectedX;
		Viewer.SelectEffect.localPosition = localPosition3;
	}
}
