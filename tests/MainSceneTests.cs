/*
 * Drives the main scene top bar and the popups it opens, with one Host per test, and checks shown
 * state, the window list and posted text. The constructor clears HxRoleUser.m_instance before it
 * builds the Host, so every test starts from a new player. Run clears the shared writer first,
 * swaps ' for " in the script, and returns only what that script wrote. Shown accepts missing
 * objects, and Windows lists the names of UIRoot's direct children in order.
 */
using static Screen;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainSceneTests
{
	const string Main = "UIRoot/V_MainSceneTopInfo/";

	/// <summary>
	/// One writer per test instance; Run clears it, so each result holds one script's output only.
	/// </summary>
	StringWriter output = new StringWriter();

	Host host;

	// The main scene reads the player's level: each test starts from a new player.
	public MainSceneTests()
	{
		HxRoleUser.m_instance = null;
		host = new Host(output);
	}

	// Scripts are written with ' for " to keep the JSON short.
	string Run(string script)
	{
		output.GetStringBuilder().Clear();
		host.Run(script.Replace('\'', '"'));
		return output.ToString();
	}

	/// <summary>
	/// Checks for null first, so a destroyed window counts as not shown instead of throwing.
	/// </summary>
	static bool Shown(string path) { return Host.Find(path) != null && Host.Find(path).activeInHierarchy; }

	/// <summary>
	/// Names of UIRoot's children in sibling order. Comparing the result with V_MainSceneTopInfo
	/// alone proves every other window is gone.
	/// </summary>
	static string Windows() { return string.Join(",", Host.Find("UIRoot").transform.Cast<Transform>().Select(t => t.name)); }

	[Fact]
	public void StartShowsTheMainScreenWhoseDivineButtonLightsWhileDrawsRemain()
	{
		// With residue 2 the scene posts a flash for WinId 72 and lights the divine effect.
		string shown = Run("reply POINTHERO_INIT {'code':0,'content':{'generalNums':[],'residue':2}}");
		Assert.Contains("EventParam: {WinId: 72, Flash: true}", shown);
		Assert.True(Shown(Main + "DivineEffect"));
		// The click requests POINTHERO_INIT and opens V_Divine; a reply with residue 0 turns the
		// effect off.
		shown = Run("click " + Main + "DivineBtn\nreply POINTHERO_INIT {'code':0,'content':{'generalNums':[],'residue':0}}");
		Assert.Contains("request {\"code\":\"POINTHERO_INIT\"", shown);
		Assert.NotNull(Host.Find("UIRoot/V_Divine"));
		Assert.False(Shown(Main + "DivineEffect"));
	}

	[Fact]
	public void BlackShipTabHidesTheMainScreenUntilItsCloseAndHide()
	{
		// State 3 opens the black ship tab, hides the bar background and sets the window id to 3.
		Run("post SwitchState 3");
		Assert.False(Shown(Main + "Bg"));
		Assert.Equal(3, Und3WindowId.Get_WIN_id());
		// Both the close click and the Hide answer run before the checks. Afterwards only the main
		// window remains and the id is 0.
		Run("click UIRoot/V_BlackShipTab/CloseBtn\npost on_HxBlackShopShowClose {'EventThingsName':'Hide'}");
		Assert.True(Shown(Main + "Bg"));
		Assert.Equal("V_MainSceneTopInfo", Windows());
		Assert.Equal(0, Und3WindowId.Get_WIN_id());
	}

	[Fact]
	public void AnotherStateClosesTheOpenWindowWithItsTabsButNotTheMainScreen()
	{
		// A tab click inside state 3, followed by state 2, must leave only the main window.
		Run("post SwitchState 3\nclick UIRoot/V_BlackShipTab/PlunderBtn\npost SwitchState 2");
		Assert.Equal("V_MainSceneTopInfo", Windows());
	}

	[Fact]
	public void MainSceneShowsThePlayerAndSendsItsMenuClicks()
	{
		// A verbatim string; Run still swaps the ' marks for ".
		string shown = Run(@"post on_HxPlayer_Info {'EventParam':{'Hp':120,'Health':30,'MaxHealth':50,'Stamina':8,'MaxStamina':10,'Power':5000,'Name':'Lu','Level':12,'Gold':300,'Money':40,'Exploit':7,'Type':'Wei','VIP_Level':2}}");
		Assert.Equal("Lu  Lv.12", Text(Main + "NameLevleText"));
		Assert.Equal("30/50", Text(Main + "HealthText"));
		Assert.Equal("VIP2", Text(Main + "VipText"));
		// Gold, money and exploit go out as one pipe-joined string, 300|40|7.
		Assert.Contains("posted all_info_right_up_refresh \"300|40|7\"", shown);
		shown = Run("click " + Main + "OpenActivity\nclick " + Main + "BuyHpBtn");
		Assert.Contains("EventThingsName: Show, EventFrom: UIMenuServicePacks}", shown);
		Assert.Contains("EventNode: SettingPage, EventParam: , EventThingsName: InitHp, EventFrom: UIPersonInfo}", shown);
		// Hiding the main core moves the window to x 10000 and hides Bg.
		Run("post show_hide_maincore false");
		Assert.Equal(10000, Host.Find("UIRoot/V_MainSceneTopInfo").transform.localPosition.x);
		Assert.False(Shown(Main + "Bg"));
	}

	[Fact]
	public void MainSceneFlashesButtonsAndPacksItsActivityRow()
	{
		// A flash for WinId 22, a charge gift, the limit, service pack, lucky turn and discount
		// flags, then five left-info rows in which only the third has a time.
		Run(@"post on_HxGameMenuFlash {'EventThingsName':'Flash','EventParam':{'WinId':22,'Flash':true}}
post on_HxGameMenuAccept {'EventThingsName':'ChargeGift'}
post on_HxGameMenuAccept {'EventThingsName':'LimitBtn','EventParam':true}
post on_HxServicePacksInfo {'EventParam':true}
post on_HxGameMenuAccept {'EventThingsName':'LuckyTurnBtn','EventParam':true}
post on_HxGameMenuAccept {'EventThingsName':'DiscountBtn','EventParam':false}
post on_HxLeft_Info {'EventParam':[{},{},{'Time':'00:05:00'},{},{'Time':''}]}");
		Assert.True(Shown(Main + "MissionEffect"));
		// Shown buttons are packed leftward: Btns[0] at 251, Btns[1] at 144 and Btns[3] at 35. The
		// hidden Btns[2] takes no slot.
		Assert.Equal(new Vector3(251, 90, 0), Host.Find(Main + "Btns[0]").transform.localPosition);
		Assert.Equal(new Vector3(144, 90, 0), Host.Find(Main + "Btns[1]").transform.localPosition);
		Assert.Equal(new Vector3(35, 90, 0), Host.Find(Main + "Btns[3]").transform.localPosition);
		Assert.False(Shown(Main + "Btns[2]"));
		Assert.False(Shown(Main + "ZheKouBtn"));
		Assert.Equal("00:05:00", Text(Main + "OnlineTime"));
		Assert.False(Shown(Main + "BoatTipsObj"));
		// ChargeBtn hides Btns[1], so Btns[3] moves up to the 144 slot. The hidden ZheKouBtn is
		// clicked too, and the output must still hold a system tip and a Show post.
		string shown = Run("click " + Main + "ChargeBtn\nclick " + Main + "ZheKouBtn");
		Assert.False(Shown(Main + "Btns[1]"));
		Assert.Equal(new Vector3(144, 90, 0), Host.Find(Main + "Btns[3]").transform.localPosition);
		Assert.Contains("posted system_tip_show_text", shown);
		Assert.Contains("EventParam: , EventThingsName: Show}", shown);
	}

	[Fact]
	public void MainSceneShowsBuffsHeroesAndQueuedNotices()
	{
		// The main scene reloaded after it showed buffs makes its icons afresh.
		Run("post on_HxBuffDrug {'EventThingsName':'Show','EventParam':['d0','d0','d0']}");
		// A new Host on the same writer reloads the scene. The two Show posts after it leave d3
		// alone, so the second slot is parked at y -10000.
		host = new Host(output);
		string shown = Run(@"post on_HxBuffDrug {'EventThingsName':'Show','EventParam':['d1','d2']}
post on_HxBuffDrug {'EventThingsName':'Show','EventParam':['d3']}
post on_HxPeoplePropertySelectInit {'EventThingsName':'SelectInit','EventParam':{'Info':[{'IsBlank':false,'Quality':'Gold','HeadMap':'h1','Career':'Warrior','StrengthenLevel':2,'StarLv':2},{'IsBlank':true}]}}
click UIRoot/V_MainSceneTopInfo/HeroHead[1]/AddHeroClickEvent2
post on_HxUnlockHeroEffect {'EventThingsName':'ShowGetHeroEffect','EventParam':{'Name':'Zhao Yun','HeadMap':'h2'}}
post on_HxChat_Page_Fly {'Prior':true,'Content':'First'}
post on_HxChat_Page_Fly {'Prior':true,'Content':'Second'}");
		Assert.Equal("d3", Host.Find(Main + "DrugInfo/Game_Drug_pc_0/Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal(-10000, Host.Find(Main + "DrugInfo/Game_Drug_pc_1").transform.localPosition.y);
		// StarLv 2 leaves HeroHeadStarSprite[2] unlit.
		Assert.Equal("b_0001_bigstar2", Host.Find(Main + "HeroHead[0]/HeroStarSprite[2]").GetComponent<UISprite>().spriteName);
		Assert.Equal("+2", Text(Main + "HeroHead[0]/StrengthenLevel"));
		// The blank second slot hides its head picture. Its add click sets addIndex to 2 and opens
		// the people property menu with 1.
		Assert.False(Shown(Main + "HeroHead[1]/HeroHeadBmpObj"));
		Assert.Equal(2, M_PeoplePropertyIconContainer.addIndex);
		Assert.Contains("EventThingsName: Show, EventParam: 1, EventFrom: UIMenuPeopleProperty", shown);
		Assert.Equal("Zhao Yun", Text(Main + "V_UnlockHeroEffect/Name"));
		Assert.Equal("First", Text(Main + "FlyNotice"));
		// The second notice waits in a queue and shows only after wait 10.
		Run("wait 10");
		Assert.Equal("Second", Text(Main + "FlyNotice"));
	}

	[Fact]
	public void MissionCompleteEffectReceivesAndCloses()
	{
		// Completion tips for mission 7. Receive posts Receive with 7, then DestroyMissionEffect
		// and TaskCompleteHide, and the effect window is destroyed.
		string shown = Run(@"post on_HxMission {'EventFrom':'HxMission_CompleteTips','EventParam':{'Id':7,'MissionName':'Beat the boss','MissionContent':'Win stage 3'}}
click UIRoot/V_MissionCompleteEffect/ReciveBtn");
		Assert.Contains("EventNode: Mission, EventFrom: UIMission, EventThingsName: Receive, EventParam: 7}\nposted DestroyMissionEffect\n", shown.Replace("\r", ""));
		Assert.Contains("EventThingsName: TaskCompleteHide, EventFrom: UIMission}", shown);
		Assert.Null(Host.Find("UIRoot/V_MissionCompleteEffect"));
		// An empty param still builds the window, and MissionListBtn opens the daily menu.
		shown = Run("post on_HxMission {'EventFrom':'HxMission_CompleteTips','EventParam':{}}\nclick UIRoot/V_MissionCompleteEffect/MissionListBtn");
		Assert.Contains("EventFrom: UIMenuDaily, EventThingsName: Show", shown);
	}

	[Fact]
	public void TaskRewardShowsTheRewardAndCloses()
	{
		// The TaskReward popup fills StrengthLevel and the icon from the post, and its button
		// destroys it.
		string shown = Run(@"post on_HxMission {'EventFrom':'HxTaskReward','EventParam':{'Title':'Sword','StrengthLevel':3,'Map':'sword1'}}");
		Assert.Equal("3", Text("UIRoot/V_TaskReward/StrengthLevel"));
		Assert.Equal("sword1", Host.Find("UIRoot/V_TaskReward/Icon").GetComponent<UISprite>().spriteName);
		Run("click UIRoot/V_TaskReward/Btn");
		Assert.Null(Host.Find("UIRoot/V_TaskReward"));
	}

	[Fact]
	public void BuyPopupsBuyOnConfirmAndCloseEitherWay()
	{
		// InitHealth opens V_BuyStamina with the tips. Confirm posts BuyHealth and closes it.
		Run(@"post on_MainSceneTopInfo_Buy_Accept {'EventThingsName':'InitHealth','EventParam':{'Tips':'10 gold for 20 health?'}}");
		Assert.Equal("10 gold for 20 health?", Text("UIRoot/V_BuyStamina/Tips"));
		string shown = Run("click UIRoot/V_BuyStamina/ConfirmBtn");
		Assert.Contains("EventNode: SettingPage, EventFrom: UIPersonInfo, EventThingsName: BuyHealth", shown);
		Assert.Null(Host.Find("UIRoot/V_BuyStamina"));
		// InitHp opens V_BuyHP; cancel closes it without posting BuyHp.
		shown = Run("post on_MainSceneTopInfo_Buy_Accept {'EventThingsName':'InitHp','EventParam':{}}\nclick UIRoot/V_BuyHP/CancelBtn");
		Assert.DoesNotContain("BuyHp", shown);
		Assert.Null(Host.Find("UIRoot/V_BuyHP"));
	}

	[Fact]
	public void NewSystemPopupIsWhereTheGuidePointsAndCloses()
	{
		Run(@"post on_HxGameMenuFlash {'EventThingsName':'NewSystemInit','EventParam':{'Name':'Arena'}}");
		Assert.Equal("Arena", Text("UIRoot/V_OpenSystem/Name"));
		// The goto button is moved first, so that getGuidePos type 13 is seen to answer with that
		// world position.
		Host.Find("UIRoot/V_OpenSystem/GotoBtn").transform.position = new Vector3(1, 2, 0);
		Assert.Contains("posted setGuidePos (1, 2, 0)", Run("post getGuidePos {'type':13}"));
		Run("click UIRoot/V_OpenSystem/GotoBtn");
		Assert.Null(Host.Find("UIRoot/V_OpenSystem"));
	}

	[Fact]
	public void ActivityStartTipsCloseForTheirOwnTypeOnly()
	{
		const string Start = "post on_HxGameMenuAccept {'EventThingsName':'ActivityStart','EventParam':{'Status':";
		// A Boss start opens the tips, and an Arena end must leave them open.
		Run(Start + "0,'ActivityType':'Boss'}}\n" + Start + "1,'ActivityType':'Arena'}}");
		Assert.Equal("Boss", Text("UIRoot/V_ActivityStartTips/Tips"));
		// The end of the same type, Boss, closes them.
		Run(Start + "1,'ActivityType':'Boss'}}");
		Assert.Null(Host.Find("UIRoot/V_ActivityStartTips"));
		// With WIN_id 29 a Boss start shows no tips. The id is static and later tests read it, so
		// it is reset straight after.
		Und3WindowId.WIN_id = 29;
		Run(Start + "0,'ActivityType':'Boss'}}");
		Und3WindowId.WIN_id = 0;
		Assert.Null(Host.Find("UIRoot/V_ActivityStartTips"));
	}

	[Fact]
	public void NewGuidePointsAtTheButtonOfItsStepAndHandsTheClickOn()
	{
		Run("open C_NewGuide");
		// BoatBtn is placed just before SetInfo with param boat, and the guide is expected at that
		// world position.
		Host.Find(Main + "BoatBtn").transform.position = new Vector3(3, 4, 0);
		Run("call C_NewGuide SetInfo {'type':1,'param':'boat','Tips':'Open the ship'}");
		Assert.Equal(new Vector3(3, 4, 0), Host.Find("UIRoot/V_NewGuide/Guide").transform.position);
		Assert.Equal("Open the ship", Text("UIRoot/V_NewGuide/Tips"));
		// Clicking the guide background posts GuideClick and opens the black shop.
		string shown = Run("click UIRoot/V_NewGuide/BgBtn");
		Assert.Contains("posted GuideClick", shown);
		Assert.Contains("EventThingsName: Show, EventFrom: UIMenuBlackShop}", shown);
	}

	[Fact]
	public void MissionWindowListsTheTabSentAndSendsItsClicks()
	{
		// The Daily tab with two missions; DailyButton, the current tab, is expected disabled.
		Run(@"open C_Mission
post on_HxMission {'EventFrom':'HxMission','EventThingsName':'Daily','EventParam':[{'Id':1,'Name':'Log in','State':'1/1','Finish':true},{'Id':2,'Name':'Win 3 fights','Finish':false}]}");
		Assert.Equal("Log in", Text("UIRoot/V_Mission/Listview/DailyItem(Clone)/NameText"));
		Assert.Equal(2, Host.Find("UIRoot/V_Mission/Listview").transform.childCount);
		Assert.False(Host.Find("UIRoot/V_Mission/DailyButton").GetComponent<UIButton>().isEnabled);
		// Receive on the first item posts its Id 1, and MissionTab asks for the Mission list.
		string shown = Run("click UIRoot/V_Mission/Listview/DailyItem(Clone)/Button\nclick UIRoot/V_Mission/MissionTab");
		Assert.Contains("EventNode: Mission, EventFrom: UIMission, EventThingsName: Receive, EventParam: 1}", shown);
		Assert.Contains("EventThingsName: Mission, EventParam: }", shown);
		// The Mission answer replaces the two daily items with one mission item.
		Run("post on_HxMission {'EventThingsName':'Mission','EventParam':[{'Name':'Reach level 5'}]}");
		Assert.Equal("Reach level 5", Text("UIRoot/V_Mission/Listview/MissionItem(Clone)/NameText"));
		Assert.Equal(1, Host.Find("UIRoot/V_Mission/Listview").transform.childCount);
		// Hide destroys the window.
		Run("post on_HxMission {'EventThingsName':'Hide'}");
		Assert.Null(Host.Find("UIRoot/V_Mission"));
	}

	[Fact]
	public void OnlineRewardListsGiftsAndSendsItsClicks()
	{
		// Two gifts, and only Id 1 is finished. Its receive click posts Receive with 1, and
		// GoToOpen opens the service packs menu.
		string shown = Run(@"open C_OnlineReward
post on_HxOnlineReward {'EventThingsName':'Init','EventParam':[{'Id':1,'Title':'5 minutes','Finish':true},{'Id':2,'Finish':false}]}
click UIRoot/V_OnlineReward/TableNode/V_OnlineRewardItem/RecieveBtn
click UIRoot/V_OnlineReward/GoToOpen");
		Assert.Equal("5 minutes", Text("UIRoot/V_OnlineReward/TableNode/V_OnlineRewardItem/GiftTitle"));
		Assert.Contains("EventNode: OnlineReward, EventFrom: UIOnlineReward, EventThingsName: Receive, EventParam: 1}", shown);
		Assert.Contains("EventNode: Menu, EventFrom: UIMenuServicePacks, EventThingsName: Show", shown);
		// The unfinished second gift hides its receive button and shows UnfinishObj.
		Transform second = Host.Find("UIRoot/V_OnlineReward/TableNode").transform.GetChild(1);
		Assert.False(second.Find("RecieveBtn").gameObject.activeSelf);
		Assert.True(second.Find("UnfinishObj").gameObject.activeSelf);
		Run("post on_HxOnlineReward {'EventThingsName':'Hide'}");
		Assert.Null(Host.Find("UIRoot/V_OnlineReward"));
	}

	[Fact]
	public void LimitActivitiesListClaimableFirstAndHideToTheMainScene()
	{
		const string Item = "UIRoot/V_LimitActivities/LimitActivityScrollView/LimitActivityItem(Clone)/";
		// DONE entries come first. The first row is Log in (a2), though it came second in the
		// list, so its claim posts a2.
		string shown = Run(@"open C_LimitActivities
post On_HxLimitActivityInit {'EventThingsName':'init','EventParam':[{'name':'Spend','configId':'a1','state':'IN_PROGRESS'},{'name':'Log in','configId':'a2','state':'DONE'}]}
click " + Item + "GetRewardEvent");
		Assert.Equal("Log in", Text(Item + "ActivityTitle"));
		Assert.Contains("EventNode: LimitActivity, EventFrom: UILimitActivity, EventThingsName: Receive, EventParam: a2}", shown);
		// hide destroys the window and shows the main bar again.
		Run("post On_HxLimitActivityInit {'EventThingsName':'hide'}");
		Assert.Null(Host.Find("UIRoot/V_LimitActivities"));
		Assert.True(Shown(Main + "Bg"));
	}

	[Fact]
	public void SystemNoticeScrollsNoticesOnlyWhileSwitchedOn()
	{
		// A notice posted before on_Notice_Control is dropped. After it, First shows, and Second
		// waits until wait 10.
		Run(@"open M_SystemNotice
post on_HxChat_Page_Fly {'Prior':true,'Content':'Dropped'}
post on_Notice_Control {'OtherNotice':true}
post on_HxChat_Page_Fly {'Prior':true,'Content':'First'}
post on_HxChat_Page_Fly {'Prior':true,'Content':'Second'}");
		Assert.True(Shown("UIRoot/V_SystemNotice/OtherNotice"));
		Assert.Equal("First", Text("UIRoot/V_SystemNotice/FlyNoticeText"));
		Run("wait 10");
		Assert.Equal("Second", Text("UIRoot/V_SystemNotice/FlyNoticeText"));
	}
}
