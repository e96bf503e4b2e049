/*
 * A ViewBase view for the main scene's top area. It holds resource labels, a long set of button
 * triggers, effect objects and notice widgets. Nothing here reads or writes them, so every update
 * comes from outside code that uses these public fields.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_MainSceneTopInfo : ViewBase
{
    public GameObject Bg;
	public Transform DrugInfo;
	public HeroModelHeadObj[] HeroHead;
	public UILabel HpText;
	public UILabel HealthText;
	public UILabel StaminaText;
	public UILabel GoldText;
	public UILabel MoneyText;
	public UILabel GesteText;
	public UILabel NameLevleText;
	public UILabel CampText;
	public UILabel PowerText;
	public UILabel VipText;
	public MVCEventTrigger RechargeBtn;
	public MVCEventTrigger MissionContentBtn;
	public MVCEventTrigger BagBtn;
	public MVCEventTrigger MailBtn;
	public MVCEventTrigger BoatBtn;
	public MVCEventTrigger OnlineRewardBtn;
	public MVCEventTrigger CardBtn;
	public MVCEventTrigger SettingBtn;
	public MVCEventTrigger ActivityBtn;
	public MVCEventTrigger ChatBtn;
	public MVCEventTrigger SoulChangeBtn;
	public MVCEventTrigger BecomeStrongBtn;
	public MVCEventTrigger RankBtn;
	public MVCEventTrigger BuyHpBtn;
	public MVCEventTrigger BuyStaminaBtn;
	public MVCEventTrigger BuyHealthBtn;
	public MVCEventTrigger SobriquetBtn;
	public MVCEventTrigger ArtifactBtn;
	public MVCEventTrigger XianShiBtn;
	public MVCEventTrigger ZheKouBtn;
	public MVCEventTrigger TurnTableBtn;
	public MVCEventTrigger OpenActivity;
	/// <summary>
	/// Btns is a GameObject array separate from the named triggers above. Nothing links its entries
	/// to those fields, so its order is whatever the Inspector gives it.
	/// </summary>
	public GameObject[] Btns;
	public MVCEventTrigger DivineBtn;
    public MVCEventTrigger ChargeBtn;
	
	/// <summary>
	/// No field here ties each effect object to a button, so any pairing exists only by name.
	/// </summary>
	public GameObject MailInEffect;
	public GameObject MissionEffect;
	public GameObject BagEffect;
	public GameObject CardEffect;
	public GameObject BoatEffect;
	public GameObject BecomeStrongEffect;
	public GameObject ActivityEffect;
	public GameObject OtherBtnEffect;
	public GameObject OnlineEffect;
	/// <summary>
	/// TweenScale is NGUI's scale tween component, and playing or disabling it controls a scale
	/// animation on its object.
	/// </summary>
	public TweenScale OnlineScaleEffect;
	public GameObject ChatEffect;
	public GameObject DivineEffect;
	public GameObject OnlineTimeObj;
	public UILabel OnlineTime;
	public GameObject BoatTipsObj;
	public UILabel BoatTips;
	public GameObject XianShiEffect;
	public UILabel FlyNotice;
    public GameObject FlyNoticeBg;
	
}
