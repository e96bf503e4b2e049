/*
 * Shows one tiered reward row and asks for it to be claimed. SetInfo copies a record's id, reward
 * id, required star total and claim flags into private fields, then fills the view through
 * SetReward and SetState. init must run first so that the claim button calls on_click. on_click
 * checks the stored flags and hands the id to SentMsg, which posts it on the default
 * NotificationCenter as a "main_on_event" object.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class M_GhostRewardItem : MonoBehaviour
{
	public V_GhostRewardItem Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// Id is what SentMsg sends on a claim. RewardId is stored but not read anywhere in this class.
	/// </summary>
	private string Id;

	private string RewardId;

	private int Require;

	/// <summary>
	/// These flags change only in SetInfo, so after a claim the row keeps its state until SetInfo
	/// is called again with fresh data.
	/// </summary>
	private bool HasDraw;

	private bool CanDraw;

	public M_GhostRewardItem()
	{
	}

	public virtual void init()
	{
		Viewer.GetRewardBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "GetRewardBtn")));
	}

	public virtual void SetInfo(object _info)
	{
		// Non-string id values are coerced to string before the cast, so a numeric id is stored as
		// text.
		object obj = Reflect.field(_info, "id");
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		Id = (string)obj;
		object obj2 = Reflect.field(_info, "rewardId");
		if (!(obj2 is string))
		{
			obj2 = RuntimeServices.Coerce(obj2, typeof(string));
		}
		RewardId = (string)obj2;
		Require = RuntimeServices.UnboxInt32(Reflect.field(_info, "needStar"));
		HasDraw = RuntimeServices.UnboxBoolean(Reflect.field(_info, "hasDraw"));
		CanDraw = RuntimeServices.UnboxBoolean(Reflect.field(_info, "canDraw"));
		SetReward(Require);
		SetState(HasDraw, CanDraw);
	}

	public virtual void on_click(MVCPassObject _v)
	{
		// A click posts only when the reward is claimable and not yet claimed, the same condition
		// SetState uses to show the button white.
		if (_v.name == "GetRewardBtn" && CanDraw && !HasDraw)
		{
			SentMsg(Id);
		}
	}

	public virtual void SetReward(int _need)
	{
		// Only multiples of 20 from 20 to 200 have a case. Any other value leaves the name and
		// icon as they were but still fills the requirement and contents text.
		switch (_need)
		{
		case 20:
			Viewer.RewardName.text = "灰色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c2";
			break;
		case 40:
			Viewer.RewardName.text = "绿色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c4";
			break;
		case 60:
			Viewer.RewardName.text = "蓝色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c6";
			break;
		case 80:
			Viewer.RewardName.text = "紫色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c8";
			break;
		case 100:
			Viewer.RewardName.text = "橙色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c10";
			break;
		case 120:
			Viewer.RewardName.text = "红色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c12";
			break;
		case 140:
			Viewer.RewardName.text = "金色宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c14";
			break;
		case 160:
			Viewer.RewardName.text = "钻石宝箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c16";
			break;
		case 180:
			Viewer.RewardName.text = "红宝石箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c18";
			break;
		case 200:
			Viewer.RewardName.text = "彩钻石箱";
			Viewer.Icon.spriteName = "items_icons_01_r50_c20";
			break;
		}
		Viewer.RewardNeed.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("(挑战总星级达到", _need), ")");
		// The amounts scale with the requirement: for _need 60 the text gets 60 / 5 = 12 shards
		// and 60 * 200 = 12000. Values of 100 and above take the longer suffix.
		if (_need < 100)
		{
			Viewer.RewardThing.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("使用后获得", _need / 5), "个符文碎片，"), _need * 200), "魔能丹");
		}
		else
		{
			Viewer.RewardThing.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("使用后获得", _need / 5), "个符文碎片，"), _need * 200), "魔能丹（除红纹石、紫水晶）");
		}
	}

	public virtual void SetState(bool _has, bool _can)
	{
		UISprite btnSprite = Viewer.GetRewardBtn.transform.GetComponent<UISprite>();
		// White marks a claimable row. A claimed row, or one that is not yet claimable, is tinted
		// blue.
		if (_can && !_has)
		{
			btnSprite.color = Color.white;
		}
		else
		{
			btnSprite.color = Color.blue;
		}
		// The label depends only on _has, so an unclaimable, unclaimed row still shows the claim
		// text.
		if (_has)
		{
			Viewer.BtnTest.text = "已领取";
		}
		else
		{
			Viewer.BtnTest.text = "领取";
		}
	}

	private void SentMsg(string _id)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "Ghostlands");
		Reflect.setField(dynamicObject, "EventFrom", "UIGhostlands");
		Reflect.setField(dynamicObject, "EventParam", _id);
		Reflect.setField(dynamicObject, "EventThingsName", "ReceiveStarReward");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
