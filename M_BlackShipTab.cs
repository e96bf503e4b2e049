using System;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class M_BlackShipTab : MonoBehaviour
{
	public M_BlackShipTab () { }
	public V_BlackShipTab Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// Selected tab: 0 is black ship, 1 plunder, 2 capture. The on_click cases and StateSwitch use
	/// the same numbers, and it starts at 0 by default.
	/// </summary>
	private int curState;
	/// <summary>
	/// After each StateSwitch, only the controller for the selected tab is alive; the other two are
	/// destroyed and nulled.
	/// </summary>
	private C_BlackShip c_BlackShip;
	private C_BlackShipPlunder c_BlackShipPlunder;
	private C_BlackShipCapture c_BlackShipCapture;
	/// <summary>
	/// Red-dot flags for the capture and plunder buttons, set only by on_HxBlackShopDotTips.
	/// </summary>
	private bool cDot;
	private bool pDot;
	/// <summary>
	/// Registers observers and buttons, then opens tab 0 directly. Since curState already equals 0,
	/// a first BlackShipBtn click changes nothing.
	/// </summary>
	public virtual void Init ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopShowClose");
		Msger.AddObserver(this,"guideClosePos");
		Msger.AddObserver(this,"guideCloseClick");
		this.AddButtonEvent();
		this.StateSwitch(0);
	}
	/// <summary>
	/// Besides wiring, it posts show_hide_maincore false to hide the main core UI while this panel
	/// is open; the close path posts true to restore it.
	/// </summary>
	private void AddButtonEvent ()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopIndustry");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopDotTips");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtn")));
		Viewer.BlackShipBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "BlackShipBtn")));
		Viewer.PlunderBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "PlunderBtn")));
		Viewer.CaptureBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CaptureBtn")));
		NotificationCenter.DefaultCenter().PostNotification(this, "show_hide_maincore", false);
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}
	/// <summary>
	/// An "Init" from the grip-servant side selects the capture tab directly. This skips the
	/// level-40 check and does not post main_on_event again.
	/// </summary>
	private void on_HxGripServant_Init (Notification e)
	{
		object EventThingsName = Reflect.field(e.data,"EventThingsName");
		if (((object)(EventThingsName as string)) == null) EventThingsName = RuntimeServices.Coerce(EventThingsName, typeof(string));
		string name = (string)EventThingsName;
		if (name == "Init")
        {
			this.curState = 2;
			this.StateSwitch(2);
        }
	}

	/// <summary>
	/// Sends the close button's world position on setGuidePos.
	/// </summary>
	private void guideClosePos(Notification e)
    {
		NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",this.Viewer.CloseBtn.transform.position);
    }

	/// <summary>
	/// Lets a guide run exactly the same close path as a real click.
	/// </summary>
	private void guideCloseClick(Notification e)
    {
		this.on_click(new MVCPassObject(this, "CloseBtn"));
    }

	/// <summary>
	/// "Show" is ignored. "Hide" asks the default center to switch state to WIN_ID.BLACKSTORE.
	/// </summary>
	private void on_HxBlackShopShowClose (Notification e)
	{
		object EventThingsName = Reflect.field(e.data,"EventThingsName");
		if (RuntimeServices.EqualityOperator(EventThingsName, "Show")) return;
		if (RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
		{
			NotificationCenter.DefaultCenter().PostNotification(this,"SwitchState",WIN_ID.BLACKSTORE);
		}
	}
	/// <summary>
	/// Only the onBlackShopIndustry event updates the top bar. The whole payload is passed because
	/// TopBarInit reads EventParam itself.
	/// </summary>
	public virtual void on_HxBlackShopIndustry (Notification e)
	{
		object EventThingsName = Reflect.field(e.data,"EventThingsName");
		if (((object)(EventThingsName as string)) == null) EventThingsName = RuntimeServices.Coerce(EventThingsName, typeof(string));
		string name = (string)EventThingsName;
		if (name == "onBlackShopIndustry")
		{
			object eventData = e.data;
			if (((object)(eventData as DynamicObject)) == null) eventData = RuntimeServices.Coerce(eventData, typeof(DynamicObject));
			DynamicObject _e = (DynamicObject)eventData;
			this.TopBarInit(_e);
		}
	}
	/// <summary>
	/// EventParam is a two-element array: index 0 is the plunder flag, index 1 the capture flag.
	/// For example, [true, false] shows the plunder dot and hides the capture dot.
	/// </summary>
	public virtual void on_HxBlackShopDotTips (Notification e)
	{
		object EventParam = Reflect.field(e.data,"EventParam");
		object captureParam = EventParam;
		if (((object)(captureParam as Array)) == null) captureParam = RuntimeServices.Coerce(captureParam, typeof(Array));
		this.cDot = RuntimeServices.UnboxBoolean(HxArray.getChildByIndex(((Array)captureParam),1));
		object plunderParam = EventParam;
		if (((object)(plunderParam as Array)) == null) plunderParam = RuntimeServices.Coerce(plunderParam, typeof(Array));
		this.pDot = RuntimeServices.UnboxBoolean(HxArray.getChildByIndex(((Array)plunderParam),0));
		this.Viewer.CaptureBtnTipsObj.SetActive(cDot);
		this.Viewer.PlunderBtnTipsObj.SetActive(pDot);
	}
	/// <summary>
	/// Tab buttons act only when the target differs from curState, so repeated clicks neither
	/// rebuild children nor repost requests.
	/// </summary>
	private void on_click (MVCPassObject e)
	{
		DynamicObject dyno = new DynamicObject();
		switch (e.name)
		{
			//close button
			case "CloseBtn":
			{
				// Children are destroyed first. The Hide event is then posted asynchronously, and
				// show_hide_maincore true is posted synchronously after it.
				this.ChildDestroy();
				Reflect.setField(dyno,"EventFrom","UIBlackShopHide");
				Reflect.setField(dyno,"EventType","click");
				Reflect.setField(dyno,"EventNode","BlackShop");
				Reflect.setField(dyno,"EventParam",null);
				Reflect.setField(dyno,"EventThingsName","Hide");
				NotificationCenter.DefaultCenter().AsynPostNotification(this,"main_on_event",dyno);

				NotificationCenter.DefaultCenter().PostNotification(this,"show_hide_maincore",true);
				break;
			}
			case "BlackShipBtn":
			{
				// Tab 0 posts nothing. Tabs 1 and 2 post a main_on_event request before
				// StateSwitch.
				if (this.curState != 0)
				{
					this.curState = 0;
					this.StateSwitch(this.curState);
				}
				break;
			}
			case "PlunderBtn":
			{
				if (this.curState != 1)
				{
					this.curState = 1;
					Reflect.setField(dyno,"EventFrom","UIBlackShopPlunder");
					Reflect.setField(dyno,"EventType","click");
					Reflect.setField(dyno,"EventNode","BlackShop");
					Reflect.setField(dyno,"EventParam",null);
					Reflect.setField(dyno,"EventThingsName","Show");
					NotificationCenter.DefaultCenter().AsynPostNotification(this,"main_on_event",dyno);

					this.StateSwitch(this.curState);
				}
				break;
			}
			case "CaptureBtn":
            {
				// Capture is gated at user level 40. Below that, only a text tip is posted and
				// curState stays as it was; at level 39 the current tab remains.
				int level = UtilTools.GetUserLevel();
				if(level >= 40)
                {
					if (this.curState != 2)
					{
						this.curState = 2;
						Reflect.setField(dyno,"EventFrom","UIGripServant");
						Reflect.setField(dyno,"EventType","click");
						Reflect.setField(dyno,"EventNode","GripServant");
						Reflect.setField(dyno,"EventParam",null);
						Reflect.setField(dyno,"EventThingsName","Init");
						NotificationCenter.DefaultCenter().AsynPostNotification(this,"main_on_event",dyno);
						this.StateSwitch(this.curState);
					}
				}
				else
                {
					NotificationCenter.DefaultCenter().PostNotification(this,"system_tip_show_text", "[ffff00]40级开启雇佣");
				}
				break;
			}
		}
	}
	/// <summary>
	/// This and on_HxPlayer_Info fill the same three labels but read different keys:
	/// power/gold/copper here, Power/Gold/Money there. FightValue gets a prefix; the other two are
	/// turned into text by adding an empty string.
	/// </summary>
	private void TopBarInit (DynamicObject e)
	{
		object EventParam = Reflect.field(e,"EventParam");
		object power = Reflect.field(EventParam,"power");
		object gold = Reflect.field(EventParam,"gold");
		object copper = Reflect.field(EventParam,"copper");
		this.Viewer.FightValue.text = RuntimeServices.op_Addition("总战力: ", power);
		this.Viewer.DiaNum.text = RuntimeServices.op_Addition(gold, string.Empty);
		this.Viewer.MoneyNum.text = RuntimeServices.op_Addition(copper, string.Empty);
	}
	/// <summary>
	/// Resets all three button sprites, then for the chosen state destroys the other two
	/// controllers and builds the chosen one only if absent. It then whitens that button's label
	/// and moves LightCircle onto it. Any other value only resets the sprites.
	/// </summary>
	private void StateSwitch (int state)
	{
		Viewer.BlackShipBtnPic.spriteName = "a001";
		Viewer.PlunderBtnPic.spriteName = "a002";
		Viewer.CaptureBtnPic.spriteName = "a003";
		switch (state)
		{
			case 0:
			{
				if (!RuntimeServices.EqualityOperator(c_BlackShipPlunder, null))
				{
					c_BlackShipPlunder.Destroy();
					c_BlackShipPlunder = null;
				}
				if (!RuntimeServices.EqualityOperator(c_BlackShipCapture, null))
				{
					c_BlackShipCapture.Destroy();
					c_BlackShipCapture = null;
				}
				if (RuntimeServices.EqualityOperator(c_BlackShip, null))
				{
					c_BlackShip = new C_BlackShip();
					c_BlackShip.Build(Msger);
				}

				Viewer.BlackShipBtnText.color = Color.white;
				this.Viewer.LightCircle.localPosition = this.Viewer.BlackShipBtn.transform.localPosition;
				break;
			}

			case 1:
			{
				if (!RuntimeServices.EqualityOperator(c_BlackShip, null))
				{
					c_BlackShip.Destroy();
					c_BlackShip = null;
				}
				if (!RuntimeServices.EqualityOperator(c_BlackShipCapture, null))
				{
					c_BlackShipCapture.Destroy();
					c_BlackShipCapture = null;
				}
				if (RuntimeServices.EqualityOperator(c_BlackShipPlunder, null))
				{
					c_BlackShipPlunder = new C_BlackShipPlunder();
					c_BlackShipPlunder.Build(Msger);
				}

				Viewer.PlunderBtnText.color = Color.white;
				this.Viewer.LightCircle.localPosition = this.Viewer.PlunderBtn.transform.localPosition;
				break;
			}

			case 2:
			{
				if (!RuntimeServices.EqualityOperator(c_BlackShip, null))
				{
					c_BlackShip.Destroy();
					c_BlackShip = null;
				}
				if (!RuntimeServices.EqualityOperator(c_BlackShipPlunder, null))
				{
					c_BlackShipPlunder.Destroy();
					c_BlackShipPlunder = null;
				}
				if (RuntimeServices.EqualityOperator(c_BlackShipCapture, null))
				{
					c_BlackShipCapture = new C_BlackShipCapture();
					c_BlackShipCapture.Build(Msger);
				}

				Viewer.CaptureBtnText.color = Color.white;
				this.Viewer.LightCircle.localPosition = this.Viewer.CaptureBtn.transform.localPosition;
				break;
			}
		}
	}
	/// <summary>
	/// Called from the close path; destroys whichever child controllers currently exist.
	/// </summary>
	public virtual void ChildDestroy ()
	{
		if (!RuntimeServices.EqualityOperator(c_BlackShipPlunder, null)) c_BlackShipPlunder.Destroy();
		if (!RuntimeServices.EqualityOperator(c_BlackShip, null)) c_BlackShip.Destroy();
		if (!RuntimeServices.EqualityOperator(c_BlackShipCapture, null)) c_BlackShipCapture.Destroy();
	}
	public virtual void on_HxPlayer_Info (Notification e)
	{
		object dyno = e.data;
		object EventParam = Reflect.field(dyno,"EventParam");
		object Money = Reflect.field(EventParam,"Money");
		object Gold = Reflect.field(EventParam,"Gold");
		object Power = Reflect.field(EventParam,"Power");
		this.Viewer.FightValue.text = RuntimeServices.op_Addition("总战力: ", Power);
		this.Viewer.DiaNum.text = RuntimeServices.op_Addition(Gold, string.Empty);
		this.Viewer.MoneyNum.text = RuntimeServices.op_Addition(Money, string.Empty);
	}
}
