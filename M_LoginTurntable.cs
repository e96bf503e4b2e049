using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// The login wheel. It shows the prizes the logic sends ("on_HxLoginTurntable" "Init": {Tips,
/// Items: [text...]}), asks the logic to turn it, and on "Result" ({Index}, 0-based like
/// ItemsText) marks the prize landed on and shows it in the reward tips until they are clicked.
/// </summary>
[Serializable]
public class M_LoginTurntable : MonoBehaviour
{
	public V_LoginTurntable Viewer;
	public NotificationCenter Msger;

	public virtual void Start()
	{
		Viewer.TurnBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Turn")));
		Viewer.RewardTipsBg.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HideTips")));
		Viewer.RewardTips.active = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLoginTurntable");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject _v)
	{
		if ("HideTips" == _v.name)
		{
			Viewer.RewardTips.active = false;
		}
		else
		{
			var dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventNode", "LoginTurntable");
			Reflect.setField(dynamicObject, "EventFrom", "UILoginTurntable");
			Reflect.setField(dynamicObject, "EventThingsName", _v.name);
			Reflect.setField(dynamicObject, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	private void on_HxLoginTurntable(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		object param = Reflect.field(e.data, "EventParam");
		if (Equals(thingsName, "Init"))
		{
			Viewer.Tips.text = Reflect.field(param, "Tips") + "";
			object items = Reflect.field(param, "Items");
			for (int i = 0; i < HxArray.getLength(items); i++)
			{
				Viewer.ItemsText[i].text = HxArray.getChildByIndex(items, i) + "";
			}
		}
		else if (Equals(thingsName, "Result"))
		{
			int index = RuntimeServices.UnboxInt32(Reflect.field(param, "Index"));
			Viewer.SelectEffect.position = Viewer.ItemsText[index].transform.position;
			Viewer.RewardTipsText.text = Viewer.ItemsText[index].text;
			Viewer.RewardTips.active = true;
		}
	}
}
