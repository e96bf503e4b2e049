using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

/// <summary>
/// The lucky wheel (the menu's "UITurnTable"). "on_HxTurnTable" "Init" ({Infor, Time, Items:
/// [{Map, Name}], Nums: [spins per button]}) fills the wheel and the spin-count buttons; a count
/// button picks how many spins Start asks for (the first until another is picked). "Result"
/// ({Index, Rewards: [{Map, Name}]}) marks the wheel item landed on and shows one reward or the
/// list of many; the input blocker stays up from Start to the result.
/// </summary>
[Serializable]
public class M_LuckyTurnTable : MonoBehaviour
{
	public V_LuckyTurnTable Viewer;
	public NotificationCenter Msger;
	private object nums;
	private int selectNum;

	public virtual void Start()
	{
		for (int i = 0; i < Viewer.NumBtn.Length; i++)
		{
			Viewer.NumBtn[i].onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Num", i)));
		}
		Viewer.StartBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Start")));
		Viewer.RewardHideBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HideReward")));
		Viewer.ManyRewardBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "HideReward")));
		Viewer.RewardList.active = false;
		Viewer.DangBan.active = false;
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTurnTable");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject _v)
	{
		if ("Num" == _v.name)
		{
			selectNum = RuntimeServices.UnboxInt32(_v.data);
		}
		else if ("HideReward" == _v.name)
		{
			Viewer.RewardList.active = false;
		}
		else if ("Start" == _v.name)
		{
			Viewer.DangBan.active = true;
			var dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventNode", "TurnTable");
			Reflect.setField(dynamicObject, "EventFrom", "UITurnTable");
			Reflect.setField(dynamicObject, "EventThingsName", "Start");
			Reflect.setField(dynamicObject, "EventParam", HxArray.getChildByIndex(nums, selectNum));
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	private void on_HxTurnTable(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		object param = Reflect.field(e.data, "EventParam");
		if (Equals(thingsName, "Init"))
		{
			Viewer.Infor.text = Reflect.field(param, "Infor") + "";
			Viewer.Time.text = Reflect.field(param, "Time") + "";
			object items = Reflect.field(param, "Items");
			for (int i = 0; i < HxArray.getLength(items); i++)
			{
				Viewer.IconsSprite[i].spriteName = Reflect.field(HxArray.getChildByIndex(items, i), "Map") + "";
				Viewer.IconsLabel[i].text = Reflect.field(HxArray.getChildByIndex(items, i), "Name") + "";
			}
			nums = Reflect.field(param, "Nums");
			for (int i = 0; i < HxArray.getLength(nums); i++)
			{
				Viewer.NumText[i].text = HxArray.getChildByIndex(nums, i) + "";
			}
		}
		else if (Equals(thingsName, "Result"))
		{
			Viewer.DangBan.active = false;
			int index = RuntimeServices.UnboxInt32(Reflect.field(param, "Index"));
			Viewer.SelectEffect.position = Viewer.IconsBtn[index].transform.position;
			object rewards = Reflect.field(param, "Rewards");
			int length = HxArray.getLength(rewards);
			Viewer.RewardList.active = true;
			Viewer.OneReward.active = length == 1;
			Viewer.ManyReward.active = length != 1;
			if (length == 1)
			{
				Viewer.OneRewardIcon.spriteName = Reflect.field(HxArray.getChildByIndex(rewards, 0), "Map") + "";
				Viewer.OneRewardName.text = Reflect.field(HxArray.getChildByIndex(rewards, 0), "Name") + "";
			}
			else
			{
				string names = "";
				for (int i = 0; i < length; i++)
				{
					names += (i > 0 ? "\n" : "") + Reflect.field(HxArray.getChildByIndex(rewards, i), "Name");
				}
				Viewer.ManyRewardLabel.text = names;
			}
		}
	}
}
