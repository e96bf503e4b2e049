/*
 * Drives the black-ship screens end to end. Each test builds a Host and feeds it a script of open,
 * post, click and wait lines. It then checks label text, visibility, sprite values and the log of
 * "posted" lines that the Host writes to a StringWriter. Post lines carry JSON payloads into the
 * views, and clicks send the views' requests back out as posted lines, so most tests pair a
 * request with the reply the view must handle. Waits advance the clock in seconds, which is how
 * the countdown labels are checked. Expected log strings fix the key order and the newline after
 * each line, not only the values.
 */
using static Screen;
using System.IO;
using UnityEngine;
using Xunit;

public class BlackShipTests
{
	/// <summary>
	/// Each prefix ends in a slash so a child name can be appended directly, as in Tab +
	/// "CloseBtn".
	/// </summary>
	const string Tab = "UIRoot/V_BlackShipTab/", Ship = "UIRoot/V_BlackShip/", Cap = "UIRoot/V_BlackShipCapture/";

	/// <summary>
	/// If Host.Find returns null, this throws instead of giving false, so a missing object fails
	/// the test just as a hidden one does.
	/// </summary>
	static bool Shown(string path) { return Host.Find(path).activeSelf; }

	/// <summary>
	/// Tests change level and VIP through HxRoleUser.instance(), which is held in the static
	/// m_instance. xUnit runs one class's tests one after another over shared statics, so clearing
	/// it first keeps one test's settings out of the next.
	/// </summary>
	static Host Open(StringWriter output)
	{
		HxRoleUser.m_instance = null;
		var host = new Host(output);
		host.Run("open M_BlackShipTab");
		return host;
	}

	[Fact]
	public void TabOpensBySwitchStateFillsTopBarAndDotsAndCloseSendsHide()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// The tab opens here from a SwitchState notification with WIN_ID.BLACKSTORE rather than
		// from an open line, so this test skips Open and its role reset.
		NotificationCenter.DefaultCenter().PostNotification(host.main, "SwitchState", WIN_ID.BLACKSTORE);
		// The dot-tips array is positional: true lights the plunder tip and false leaves the
		// capture tip hidden. Of the industry values, power and copper are the ones checked on the
		// labels.
		host.Run(@"post on_HxBlackShopIndustry {""EventThingsName"":""onBlackShopIndustry"",""EventParam"":{""power"":1234,""gold"":50,""copper"":9000}}
post on_HxBlackShopDotTips {""EventParam"":[true,false]}");
		Assert.Equal("总战力: 1234", Text(Tab + "FightValue"));
		Assert.Equal("9000", Text(Tab + "MoneyNum"));
		Assert.True(Shown(Tab + "PlunderBtnTipsObj"));
		Assert.False(Shown(Tab + "CaptureBtnTipsObj"));
		host.Run("click " + Tab + "CloseBtn");
		// Closing posts two lines in this order: the main-core show, then the Hide event with an
		// empty EventParam. It also takes down the ship view.
		Assert.EndsWith("posted show_hide_maincore true\nposted main_on_event {EventFrom: UIBlackShopHide, EventType: click, EventNode: BlackShop, EventParam: , EventThingsName: Hide}\n", output.ToString());
		Assert.Null(Host.Find("UIRoot/V_BlackShip"));
	}

	[Fact]
	public void ShipRoomsAndTrainingShowTheirRecordsAndSendTheirClicks()
	{
		var output = new StringWriter();
		var host = Open(output);
		// Room 1 is in state 2 with 2 seconds left and one robbery, and room 2 is in state 0. The
		// training room reports 50 of 100 experience. After wait 1, the 2 seconds read 00:00:01.
		host.Run(@"post on_HxBlackShopIndustry {""EventThingsName"":""RoomInit"",""EventParam"":[{""location"":1,""state"":2,""data"":""Gold x10"",""time"":2,""name"":""Cabin"",""robCount"":1},{""location"":2,""state"":0,""isGray"":false,""name"":"""",""time"":0,""data"":""""}]}
post on_HxBlackShopIndustry {""EventThingsName"":""TrainingRoomInit"",""state"":1,""EventParam"":{""CurrentExp"":50,""MaxExp"":100}}
wait 1");
		Assert.Equal("Cabin", Text(Ship + "Rooms[0]/RoomName"));
		// State 2 brings up the speed-up button and, with robCount 1, the rob sign. State 0 brings
		// up the open button.
		Assert.True(Shown(Ship + "Rooms[0]/AccuOperationBtn") && Shown(Ship + "Rooms[0]/RobSign") && Shown(Ship + "Rooms[1]/OpenBtn"));
		Assert.Equal("00:00:01", Text(Ship + "Rooms[0]/RestTime"));
		Assert.Equal("50/100", Text(Ship + "Training/ExpLabel"));
		// At 50 of 100 experience, the bar sprite is expected at width 102.
		Assert.Equal(102, Host.Find(Ship + "Training/RestExp").GetComponent<UISprite>().width);
		// The wait 2 here, on top of the earlier wait 1, runs past the room's 2 seconds.
		host.Run("click " + Ship + "Rooms[0]/AccuOperationBtn\nclick " + Ship + "Rooms[1]/OpenBtn\nclick " + Ship + "Training/ReapBtn\nwait 2");
		// Speed-up sends room location 1. The open button first posts on_UISelectRoom with
		// location 2 and then the Open event. The training harvest posts on_UITrainingInit.
		Assert.Contains("EventFrom: UIBlackShopIndustry, EventParam: 1, EventThingsName: UpSpeed}\nposted on_UISelectRoom 2\nposted main_on_event {EventType: click, EventNode: BlackShop, EventFrom: UIBlackShopIndustry, EventParam: 2, EventThingsName: Open}\nposted on_UITrainingInit\n", output.ToString());
		// The time ran out: the room turns ready to harvest by itself.
		Assert.True(Shown(Ship + "Rooms[0]/ReapBtn"));
		Assert.False(Shown(Ship + "Rooms[0]/AccuOperationBtn"));
	}

	[Fact]
	public void StoreOpensOnShowRefreshesAndChoosingClosesIt()
	{
		var output = new StringWriter();
		var host = Open(output);
		const string Store = Ship + "V_BlackShipStoreMain/";
		// The first card's colour, Gold, picks the sprite checked below. The second card costs 20.
		host.Run(@"post on_HxManagementShowClose {""EventThingsName"":""Show"",""EventParam"":{""location"":1,""data"":[{""content"":""Gold"",""point"":""i1"",""time"":60,""color"":""Gold"",""career"":""Miner"",""gold"":0},{""content"":""Wood"",""point"":""i2"",""time"":30,""color"":""Orange"",""career"":""Cutter"",""gold"":20}]}}");
		Assert.Equal("t_0002_jincard", Host.Find(Store + "ItemRoot/V_BlackShipStoreItem/BgBack").GetComponent<UISprite>().spriteName);
		Transform wood = Host.Find(Store + "ItemRoot").transform.GetChild(1);
		Assert.Equal("消耗钻石: 20", wood.Find("CostDes").GetComponent<UILabel>().text);
		// The second card sits 147 units down, at y -147.
		Assert.Equal(new Vector3(0, -147, 0), wood.localPosition);
		// RefreshBtn posts GoldRefresh with EventParam false. The reply, at location 3, then
		// replaces both cards with a single one.
		host.Run(@"click " + Store + @"RefreshBtn
post on_HxManagementRefresh {""EventThingsName"":""GoldRefresh"",""EventParam"":{""location"":3,""data"":[{""content"":""Iron"",""point"":""i3"",""time"":10,""color"":""Orange"",""career"":""Smith"",""gold"":5}]}}");
		Assert.Contains("EventParam: false, EventThingsName: GoldRefresh}", output.ToString());
		Assert.Equal(1, Host.Find(Store + "ItemRoot").transform.childCount);
		Assert.Equal("Iron", Text(Store + "ItemRoot/V_BlackShipStoreItem/GiftItemText"));
		host.Run("click " + Store + "ItemRoot/V_BlackShipStoreItem/WorkBtn");
		// Choose sends the card's gold of 5, the location 3 from the latest reply, and locInd 1
		// for the only card. The store then asks for its own removal as StoreMain and is gone.
		Assert.EndsWith("EventThingsName: Choose, EventParam: {gold: 5, location: 3, locInd: 1}}\nposted on_BlackShipDestroyController \"StoreMain\"\n", output.ToString());
		Assert.Null(Host.Find(Store));
	}

	[Fact]
	public void ConfirmTipsShowTheRequestAndConfirmSendsItBack()
	{
		var output = new StringWriter();
		var host = Open(output);
		// The EventTips text goes to the cost label. The other fields are kept for the confirm
		// click, which sends them back under main_on_event.
		host.Run(@"post on_UIConfirmTips {""EventThingsName"":""UpSpeedSure"",""EventFrom"":""UIBlackShopIndustry"",""EventNode"":""BlackShop"",""EventParam"":1,""EventTips"":""Spend 20 gold?""}");
		Assert.Equal("Spend 20 gold?", Text(Ship + "V_BlackShipConfirmTips/CostNum"));
		host.Run("click " + Ship + "V_BlackShipConfirmTips/ConfirmBtn");
		// Confirming also posts on_BlackShipDestroyController with ConfirmTips, after which the
		// popup is gone.
		Assert.EndsWith("posted main_on_event {EventType: click, EventNode: BlackShop, EventFrom: UIBlackShopIndustry, EventParam: 1, EventThingsName: UpSpeedSure}\nposted on_BlackShipDestroyController \"ConfirmTips\"\n", output.ToString());
		Assert.Null(Host.Find(Ship + "V_BlackShipConfirmTips"));
	}

	[Fact]
	public void PlunderListsRivalsAndASuccessfulRaidRemovesTheCard()
	{
		var output = new StringWriter();
		var host = Open(output);
		const string List = "UIRoot/V_BlackShipPlunder/ScrollView/";
		// The plunder button posts Show and replaces the ship view. The reply lists two rivals
		// with a 60-second refresh and five raids. The news holds one ROB and one ROBBED record.
		host.Run(@"click " + Tab + @"PlunderBtn
post on_HxBlackShopPlunder {""EventThingsName"":""onBlackShopPlunder"",""EventParam"":{""refreshTime"":60,""count"":5,""data"":[{""id"":11,""strength"":900,""content"":""Gold"",""name"":""Ann"",""level"":30,""qualityLevel"":""Orange"",""headPoint"":""h1""},{""id"":12,""strength"":800,""content"":""Wood"",""name"":""Bob"",""level"":28,""qualityLevel"":""Purple"",""headPoint"":""h2""}]}}
post on_HxBlackShopInfo {""EventThingsName"":""onBlackShopInfo"",""EventParam"":[{""content"":""Gold"",""name"":""Ann"",""time"":0,""type"":""ROB""},{""content"":""Wood"",""name"":""Bob"",""time"":0,""type"":""ROBBED""}]}
wait 1");
		Assert.Contains("EventFrom: UIBlackShopPlunder, EventType: click, EventNode: BlackShop, EventParam: , EventThingsName: Show}", output.ToString());
		Assert.Null(Host.Find("UIRoot/V_BlackShip"));
		// After wait 1, the 60-second refresh reads 00:00:59.
		Assert.Equal("刷新时间: 00:00:59", Text("UIRoot/V_BlackShipPlunder/LeastTime"));
		// The ROBBED record, second in the reply, comes first in the text. Each line starts with
		// its record's time of 0, expected as 08:00:00.
		Assert.Equal("08:00:00 被 [ff0000]Bob [ffffff]抢走了Wood\n08:00:00 成功抢夺了 [ff0000]Ann [ffffff]Gold", Text("UIRoot/V_BlackShipPlunder/NewsText"));
		Assert.Equal("主人: Ann", Text(List + "V_BlackShipPlunderItem/NameText"));
		host.Run(@"click " + List + @"V_BlackShipPlunderItem/PlunderBtn
post on_HxBlackShopPlunder {""EventThingsName"":""PlunderOther"",""EventParam"":{""robCount"":4,""num"":0,""result"":""success""}}");
		Assert.Contains("EventThingsName: PlunderOther, EventParam: {num: 0, indId: 11}}", output.ToString());
		Assert.Equal("今日可掠夺次数: 4", Text("UIRoot/V_BlackShipPlunder/LeastCount"));
		// With Ann's card removed, the card found by name is Bob's. It has moved up to y 148 and
		// has a white background.
		Transform card = Host.Find(List + "V_BlackShipPlunderItem").transform;
		Assert.Equal("主人: Bob", card.Find("NameText").GetComponent<UILabel>().text);
		Assert.Equal(new Vector3(0, 148, 0), card.localPosition);
		Assert.Equal(Color.white, card.Find("ItemBg").GetComponent<UISprite>().color);
	}

	[Fact]
	public void CaptureOpensFromLevel40AndListsServantsAndHelpRequests()
	{
		var output = new StringWriter();
		var host = Open(output);
		// Before the level is raised, the capture button only posts the level-40 tip. Setting
		// level to 40 lets the next click send Init.
		host.Run("click " + Tab + "CaptureBtn");
		Assert.Contains("posted system_tip_show_text \"[ffff00]40级开启雇佣\"", output.ToString());
		HxRoleUser.instance().level = 40;
		host.Run(@"click " + Tab + @"CaptureBtn
post on_HxGripServant_Init {""EventThingsName"":""Init"",""EventParam"":{""Identity"":""KING"",""Saves"":5,""SaveRemains"":3,""Hunts"":4,""HuntRemains"":2,""buyHuntRemain"":1,""buyHuntCount"":0}}");
		Assert.Contains("posted main_on_event {EventFrom: UIGripServant, EventType: click, EventNode: GripServant, EventParam: , EventThingsName: Init}", output.ToString());
		// KING shows as 主人. The release label shows SaveRemains over Saves, 3/5. The ask-help
		// button is hidden and the my-capture panel is present.
		Assert.Equal("[cfa972]当前身份：[ffff00]主人", Text(Cap + "CurIdState"));
		Assert.Equal("[ffcc00]今日可解救数: [ffffff]3[ffcc00]/5", Text(Cap + "ReleaseNumText"));
		Assert.False(Shown(Cap + "AskHelpBtn"));
		Assert.NotNull(Host.Find(Cap + "V_BlackShipMyCapture"));
		// ListBtn sends ServantList with EventParam 1 and swaps the my-capture panel for the list.
		// A SLAVE entry shows as 佣人, and its capture button sends Dekaron with playerId 8.
		host.Run(@"click " + Cap + @"ListBtn
post on_HxGripServant_ServantList {""EventThingsName"":""ServantList"",""EventParam"":[{""name"":""Bob"",""level"":41,""playerId"":8,""slaveSize"":2,""slaveIdentity"":""SLAVE"",""gender"":1}]}
click " + Cap + @"ScrollList/V_BlackShipCaptureItem/CaptureBtn");
		Assert.Null(Host.Find(Cap + "V_BlackShipMyCapture"));
		Assert.Equal("佣人", Text(Cap + "ScrollList/V_BlackShipCaptureItem/CurIdentity"));
		Assert.Contains("EventParam: 1, EventThingsName: ServantList}", output.ToString());
		Assert.EndsWith("EventParam: 8, EventThingsName: Dekaron}\n", output.ToString());
		// ReleaseBtn sends HelpList with an empty EventParam. The help reply replaces the captured
		// list with HelpItem clones, whose save button sends Save with playerId 9.
		host.Run(@"click " + Cap + @"ReleaseBtn
post on_HxGripServant_ServantList {""EventThingsName"":""HelpList"",""EventParam"":[{""name"":""Cid"",""level"":40,""playerId"":9}]}
click " + Cap + "ScrollList/HelpItem(Clone)/SaveBtn");
		Assert.Null(Host.Find(Cap + "ScrollList/V_BlackShipCaptureItem"));
		Assert.Equal("Cid", Text(Cap + "ScrollList/HelpItem(Clone)/Name"));
		Assert.Contains("EventParam: , EventThingsName: HelpList}", output.ToString());
		Assert.EndsWith("EventParam: 9, EventThingsName: Save}\n", output.ToString());
	}

	[Fact]
	public void ServantCountsDownResistTimeAndAsksHelpFromItsSaveList()
	{
		var output = new StringWriter();
		var host = Open(output);
		// An Init without EventParam is posted before the full one, so the view has to accept it.
		// SLAVE then shows helpRemains over helps, 1/3, hides ListBtn and starts a 100-second
		// resist countdown.
		host.Run(@"post on_HxGripServant_Init {""EventThingsName"":""Init""}
post on_HxGripServant_Init {""EventThingsName"":""Init"",""EventParam"":{""Identity"":""SLAVE"",""Hunts"":4,""HuntRemains"":2,""helps"":3,""helpRemains"":1,""buyHuntRemain"":1,""buyHuntCount"":0,""ResistTime"":100}}
wait 10");
		Assert.Equal("冷却时间: 00:01:29", Text(Cap + "CoolingTimeText"));
		Assert.Equal("[ffcc00]今日可求救数: [ffffff]1[ffcc00]/3", Text(Cap + "ReleaseNumText"));
		Assert.False(Shown(Cap + "ListBtn"));
		// AskHelpBtn sends SaveList, and the reply's own post also shows in the log, so the Help
		// event with playerId 7 ends up as the last line.
		host.Run(@"click " + Cap + @"AskHelpBtn
post on_HxGripServant_ServantList {""EventThingsName"":""SaveList"",""EventParam"":[{""name"":""Ann"",""level"":45,""playerId"":7}]}
click " + Cap + "ScrollList/V_SaveListItem/HelpBtn");
		Assert.Equal("Lv.45", Text(Cap + "ScrollList/V_SaveListItem/LevelNum"));
		Assert.EndsWith("EventThingsName: SaveList}\nposted on_HxGripServant_ServantList {EventThingsName: SaveList, EventParam: [{name: Ann, level: 45, playerId: 7}]}\nposted main_on_event {EventFrom: UIGripServant, EventNode: GripServant, EventType: click, EventParam: 7, EventThingsName: Help}\n", output.ToString());
		// With 110 seconds waited in all, the 100-second countdown has ended and stays at zero.
		host.Run("wait 100");
		Assert.Equal("冷却时间: 00:00:00", Text(Cap + "CoolingTimeText"));
		// An ended countdown, or one a new identity stopped, leaves the hunt cooldown alone.
		const string Hunt = "\npost on_HxGripServant_Init {\"EventThingsName\":\"HuntTime\",\"EventParam\":\"00:10:00\"}\nwait 2";
		// Hunt starts with a newline so it can follow another post line directly, as below. Run
		// alone, it gives the script an empty first line.
		host.Run(Hunt);
		Assert.Equal("冷却时间: 00:10:00", Text(Cap + "CoolingTimeText"));
		host.Run(@"post on_HxGripServant_Init {""EventThingsName"":""Init"",""EventParam"":{""Identity"":""SLAVE"",""buyHuntRemain"":1,""buyHuntCount"":0,""ResistTime"":100}}
post on_HxGripServant_Init {""EventThingsName"":""Init"",""EventParam"":{""Identity"":""CIVY"",""buyHuntRemain"":1,""buyHuntCount"":0}}" + Hunt);
		Assert.Equal("冷却时间: 00:10:00", Text(Cap + "CoolingTimeText"));
	}

	/// <summary>
	/// VIP 2 gets the VIP3 tip, and no purchases left gets the used-up tip. With both conditions
	/// met, the confirm cost is 50 after no purchases and 200 after two.
	/// </summary>
	[Theory]
	[InlineData(2, 1, 0, "posted system_tip_show_text \"[ffff00]VIP3以上可开启购买俘虏次数!\"", "")]
	[InlineData(3, 0, 0, "posted system_tip_show_text \"[ffff00]今日购买次数已用完!\"", "")]
	[InlineData(3, 1, 0, "EventThingsName: AddCount}", "[ffff00]50")]
	[InlineData(3, 1, 2, "EventThingsName: AddCount}", "[ffff00]200")]
	public void BuyingHuntsNeedsVip3AndPurchasesLeftAndPricesByCount(int vip, int remain, int count, string posted, string cost)
	{
		var output = new StringWriter();
		var host = Open(output);
		HxRoleUser.instance().m_viplevel = vip;
		host.Run(@"post on_HxGripServant_Init {""EventThingsName"":""Init""}
post on_HxGripServant_Init {""EventThingsName"":""Init"",""EventParam"":{""Identity"":""CIVY"",""buyHuntRemain"":" + remain + @",""buyHuntCount"":" + count + @"}}
click " + Cap + "BuyTimes");
		// The tip cases post from the BuyTimes click and leave the cost label empty, so the
		// confirm click runs only when a cost is shown.
		Assert.Equal(cost, Text(Cap + "BuyCost"));
		if (cost.Length > 0) host.Run("click " + Cap + "BuyComfirm");
		Assert.Contains(posted, output.ToString());
	}

	[Fact]
	public void VipTipsCloseButtonClosesTheTip()
	{
		// TextWriter.Null drops the log, since this test checks only the scene.
		var host = new Host(TextWriter.Null);
		host.Run("open M_BlackShipVipTips");
		Assert.True(Shown("UIRoot/V_BlackShipVipTips/CloseBtn"));
		host.Run("click UIRoot/V_BlackShipVipTips/CloseBtn");
		Assert.Null(Host.Find("UIRoot/V_BlackShipVipTips"));
		// Closing also leaves nothing found under the name that the open line used.
		Assert.Null(Host.Find("M_BlackShipVipTips"));
	}
}
