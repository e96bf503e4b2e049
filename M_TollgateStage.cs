/*
 * Shows one stage card from an Init payload: background, name, star progress, per-difficulty
 * colours and pass markers, lock state, and the GangWei and GangLi icons. It turns card and icon
 * clicks into main_on_event messages. Init stores gateId and isLock, which on_click reads later,
 * so a click is handled with whatever Init last set. A locked card ignores every click.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M_TollgateStage : MonoBehaviour
{
	public V_TollgateStage Viewer;
	public NotificationCenter Msger;
	private string gateId;
	private bool isLock;
	private Color easyColor = new Color(0f, 1f, 0f);
	private Color normalColor = new Color(0f, 209f / 255f, 238f / 255f);
	private Color hardColor = new Color(1f, 0f, 1f);

	public virtual void Start()
	{
		// All three listeners pass Viewer.BgBtn as the object; only the name differs, and on_click
		// reads only the name.
		Viewer.BgBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.BgBtn, "stageClick")));
		Viewer.GangWeiIconBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.BgBtn, "GangWeiIconClick")));
		Viewer.GangLiIconBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.BgBtn, "GangLiIconClick")));
	}

	public virtual void Init(haxe.lang.DynamicObject _data)
	{
		var _curStar = RuntimeServices.UnboxInt32(Reflect.field(_data, "CurrentStar"));
		var _maxStar = RuntimeServices.UnboxInt32(Reflect.field(_data, "MaxStar"));
		var _bgPoint = (string)RuntimeServices.Coerce(Reflect.field(_data, "MapName"), typeof(string));
		var _gateNew = RuntimeServices.UnboxBoolean(Reflect.field(_data, "GateNewTag"));
		isLock = RuntimeServices.UnboxBoolean(Reflect.field(_data, "IsLock"));
		gateId = (string)RuntimeServices.Coerce(Reflect.field(_data, "GateId"), typeof(string));
		Viewer.StageBG.spriteName = _bgPoint;
		Viewer.StageBgButton.normalSprite = _bgPoint;
		Viewer.NewTag.SetActive(_gateNew);
		Viewer.StageName.text = (string)RuntimeServices.Coerce(Reflect.field(_data, "Name"), typeof(string));
		// With CurrentStar 2 and MaxStar 3 the text reads "2/3".
		Viewer.ProgressText.text = _curStar + "/" + _maxStar;
		// Stars map to difficulties in order: 2 colours Easy and Normal and shows PassObjs[0] and
		// [1], leaving Hard as set in the scene; values outside 1–3 change nothing here.
		if (_curStar == 3)
		{
			Viewer.Easy.color = easyColor;
			Viewer.Normal.color = normalColor;
			Viewer.Hard.color = hardColor;
			Viewer.PassObjs[0].SetActive(true);
			Viewer.PassObjs[1].SetActive(true);
			Viewer.PassObjs[2].SetActive(true);
		}
		else if (_curStar == 2)
		{
			Viewer.Easy.color = easyColor;
			Viewer.Normal.color = normalColor;
			Viewer.PassObjs[0].SetActive(true);
			Viewer.PassObjs[1].SetActive(true);
		}
		else if (_curStar == 1)
		{
			Viewer.Easy.color = easyColor;
			Viewer.PassObjs[0].SetActive(true);
		}
		
		// MaxStar 1 hides Normal and Hard, 2 hides Hard, and any other value leaves all three
		// visible.
		if (_maxStar == 1)
		{
			Viewer.Normal.gameObject.SetActive(false);
			Viewer.Hard.gameObject.SetActive(false);
		}
		else if (_maxStar == 2)
		{
			Viewer.Hard.gameObject.SetActive(false);
		}

		// Icon visibility follows the UtilTools GangWei and GangLi flags as read at Init time.
		if (UtilTools.GangWei == true)
		{
			Viewer.GangWeiIcon.active = true;
		}
		else
		{
			Viewer.GangWeiIcon.active = false;
		}

		if (UtilTools.GangLi == true)
		{
			Viewer.GangLiIcon.active = true;
		}
		else
		{
			Viewer.GangLiIcon.active = false;
		}

		// A locked card is greyed and shows Lock; on_click checks the same flag.
		if (isLock)
		{
			Viewer.TurnGrey.ChangeGrey();
			Viewer.Lock.SetActive(true);
		}

		// The empty star sprite appears only when no star is earned.
		if (_curStar == 0)
		{
			Viewer.StarImg.spriteName = "b_0001_bigstar2";
		}
		else
		{
			Viewer.StarImg.spriteName = "b_0002_bigstar";
		}
	}

	public virtual void on_click(MVCPassObject e)
	{
		// Each branch posts the same message shape with gateId as EventParam: stageClick enters
		// the scene under GameLevels, and the icon clicks open UIGangAddition or UIGangPrestige
		// under GameMenu.
		if (!isLock)
		{
			var _msg = new haxe.lang.DynamicObject();
			if (e.name == "stageClick")
			{
				Reflect.setField(_msg, "EventType", "click");
				Reflect.setField(_msg, "EventNode", "GameLevels");
				Reflect.setField(_msg, "EventFrom", "UIGameLevels");
				Reflect.setField(_msg, "EventParam", gateId);
				Reflect.setField(_msg, "EventThingsName", "EnterScene");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
			}
			else if ("GangLiIconClick" == e.name)
			{
				Reflect.setField(_msg, "EventType", "click");
				Reflect.setField(_msg, "EventNode", "GameMenu");
				Reflect.setField(_msg, "EventFrom", "UIGangAddition");
				Reflect.setField(_msg, "EventParam", gateId);
				Reflect.setField(_msg, "EventThingsName", "Click");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
			}
			else if ("GangWeiIconClick" == e.name)
			{
				Reflect.setField(_msg, "EventType", "click");
				Reflect.setField(_msg, "EventNode", "GameMenu");
				Reflect.setField(_msg, "EventFrom", "UIGangPrestige");
				Reflect.setField(_msg, "EventParam", gateId);
				Reflect.setField(_msg, "EventThingsName", "Click");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
			}
		}
	}
}
