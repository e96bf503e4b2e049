/*
 * Drives gem washing, the discount store, dialogue, gift tabs, the magic screens, level-up,
 * lineup, two wheels and the maze through Host scripts. Each test checks labels by path and the
 * posted events. Run gives each script a fresh Host and returns its output with \r removed. Click
 * builds the expected line for click events whose fields come in that order; events with other
 * field orders are written out in full. The discount countdown test resets the user singleton both
 * before and after setting its gold.
 */
using static Screen;
using System.IO;
using UnityEngine;
using Xunit;

public class GemsShopsTests
{
	/// <summary>
	/// Five runes with their counts, and six wash values, shared by both wash tests.
	/// </summary>
	const string Fu = "\"Fu\":[{\"Map\":\"fu1\",\"Amount\":2},{\"Map\":\"fu2\",\"Amount\":0},{\"Map\":\"fu3\",\"Amount\":1},{\"Map\":\"fu4\",\"Amount\":0},{\"Map\":\"fu5\",\"Amount\":3}],\"Values\":[7,12,3,40,5,9]";

	/// <summary>
	/// Two goods: Gem box with lefttime 90061 and stock 3, and Key with lefttime -1 and stock 0.
	/// </summary>
	const string Goods = "post On_HxDiscountShopInit {\"EventThingsName\":\"init\",\"EventParam\":{\"GoodList\":[{\"id\":7,\"name\":\"Gem box\",\"oldprice\":300,\"newprice\":200,\"lefttime\":90061,\"num\":3,\"point\":\"box\",\"newsale\":\"1\"},{\"id\":8,\"name\":\"Key\",\"lefttime\":-1,\"num\":0}]}}";

	static string Sprite(string path) { return Host.Find(path).GetComponent<UISprite>().spriteName; }

	/// <summary>
	/// Null-safe, and uses activeInHierarchy so that a widget under a hidden parent counts as
	/// hidden.
	/// </summary>
	static bool Shown(string path) { return Host.Find(path) != null && Host.Find(path).activeInHierarchy; }

	static string Run(string script)
	{
		var output = new StringWriter();
		new Host(output).Run(script);
		return output.ToString().Replace("\r", "");
	}

	static string Click(string node, string from, string thingsName, string param)
	{
		return "posted main_on_event {EventType: click, EventNode: " + node + ", EventFrom: " + from + ", EventThingsName: " + thingsName + ", EventParam: " + param + "}\n";
	}

	[Fact]
	public void GemWashShowsRunesGemsAndThePickedGemAndSendsTheWash()
	{
		string output = Run(@"open M_GemWash
post On_HxGemWashInit {""EventThingsName"":""ValueInit"",""EventParam"":{""Gold"":5,""SelectFuIndex"":1,""Animation"":false," + Fu + @"}}
click UIRoot/V_GemWash/AddClickEvent
post On_HxGemWashInit {""EventThingsName"":""GemWashAddList"",""EventParam"":{""Gems"":[{""Map"":""gem_red"",""Index"":1},{""Map"":""gem_blue"",""Index"":2}]}}
post On_HxGemWashInit {""EventThingsName"":""SelectGem"",""EventParam"":{""Map"":""gem_red"",""Name"":""Ruby"",""Copper"":1000,""IsPerfect"":true,""Index"":1}}
click UIRoot/V_GemWash/WashBtnClickEvent");
		// Rune 1 has Amount 2, so its label reads x2 and its empty marker is hidden. The first
		// value, 7, shows padded as 07.
		Assert.Equal("x2", Text("UIRoot/V_GemWash/RuneNumLabels[1]"));
		Assert.False(Shown("UIRoot/V_GemWash/RuneNoneObjs[1]"));
		Assert.Equal("07", Text("UIRoot/V_GemWash/AnimationNums[0]"));
		// GemWashAddList fills the list with one clone per gem.
		Assert.Equal(2, Host.Find("UIRoot/V_GemWashList/ScrollView").transform.childCount);
		Assert.Equal("gem_red", Sprite("UIRoot/V_GemWashList/ScrollView/Item(Clone)/Icon"));
		// The add click posts WashAdd before the list event arrives.
		Assert.Contains(Click("GemPanel", "UIGemPanel", "WashAdd", "") + "posted On_HxGemWashInit", output);
		Assert.Equal("Ruby", Text("UIRoot/V_GemWash/GemName"));
		// IsPerfect true shows the perfect effect, and the wash click sends Succinct with false.
		Assert.True(Shown("UIRoot/V_GemWash/IsPerfectEffect"));
		Assert.EndsWith(Click("GemSuccinct", "UIGemSuccinct", "Succinct", "false"), output);
	}

	[Fact]
	public void GemWashAnimationShowsTheValuesAfterTheEffectWithTheRuneMultiplier()
	{
		var host = new Host(TextWriter.Null);
		// With Animation true the effect shows, and the value labels stay empty until it ends.
		host.Run("open M_GemWash\npost On_HxGemWashInit {\"EventThingsName\":\"SelectFu\",\"EventParam\":{\"Gold\":5,\"SelectFuIndex\":3,\"Animation\":true," + Fu + "}}");
		Assert.True(Shown("UIRoot/V_GemWash/Animation"));
		Assert.Equal("", Text("UIRoot/V_GemWash/AnimationNums[1]"));
		// After one second the effect hides and the values appear: 12 in the second slot, ×3 in
		// the third multiplier slot, and the fourth left empty.
		host.Run("wait 1");
		Assert.False(Shown("UIRoot/V_GemWash/Animation"));
		Assert.Equal(new[] { "12", "×3", "" }, new[] { Text("UIRoot/V_GemWash/AnimationNums[1]"), Text("UIRoot/V_GemWash/AnimationNum2s[2]"), Text("UIRoot/V_GemWash/AnimationNum2s[3]") });
		// Clicking the third rune icon widens the top background to 318 and plays its up clip.
		host.Run("click UIRoot/V_GemWash/RuneIconClickEvent[2]");
		Assert.Equal(318, Host.Find("UIRoot/V_GemWash/NodeBgtopSprite").GetComponent<UISprite>().width);
		Assert.Equal("GemWashAnimationUpShow", Host.Find("UIRoot/V_GemWash/NodeBgtop").GetComponent<Animation>().playing);
	}

	[Fact]
	public void DiscountStoreListsGoodsSoonestEndingFirstAndBuysTheCountPicked()
	{
		string output = Run("open M_DiscountStores\n" + Goods + @"
click UIRoot/V_DiscountStores/GoodsScrollView/DiscountGoodsItem(Clone)/BuySpecialBtn
post On_HxDiscountShopShowHide {""EventThingsName"":""discountInfo"",""EventParam"":{""IteamPrice"":200,""Content"":""Gems"",""point"":""box""}}
click UIRoot/V_DiscountStores/BuyMore
click UIRoot/V_DiscountStores/BuyComfirmBtn");
		// Key, with lefttime -1, is the first clone found. It sits at (115, 240) and shows a fixed
		// label instead of a countdown.
		Assert.Equal(new Vector3(115, 240, 0), Host.Find("UIRoot/V_DiscountStores/GoodsScrollView/DiscountGoodsItem(Clone)").transform.localPosition);
		Assert.Equal("Key", Text("UIRoot/V_DiscountStores/GoodsScrollView/DiscountGoodsItem(Clone)/GoodsName"));
		Assert.Equal("剩余时间：很长", Text("UIRoot/V_DiscountStores/GoodsScrollView/DiscountGoodsItem(Clone)/RemainTime"));
		// Its buy button posts buyPage with Id 8, then its stock of 0 as RemainCout.
		Assert.Contains("EventParam: 8, EventThingsName: buyPage}\nposted discount_item_info {RemainCout: 0}\n", output);
		// At price 200, BuyMore raises the count to 2, so 2 × 200 = 400 and confirm buys 2.
		Assert.Equal("400", Text("UIRoot/V_DiscountStores/BuyInfoPrice"));
		Assert.EndsWith("posted main_on_event {EventFrom: UIDiscountInfo, EventNode: DiscountShop, EventType: click, EventParam: 2, EventThingsName: buy}\n", output);
	}

	[Fact]
	public void DiscountGoodsCountDownAndTheMostAffordableStopsAtTheStock()
	{
		var host = new Host(TextWriter.Null);
		// Resets the user singleton and gives it 10000 gold through reflection.
		HxRoleUser.m_instance = null;
		Reflect.setField(HxRoleUser.instance().purse, "gold", 10000);
		host.Run("open M_DiscountStores\n" + Goods);
		// Child 1 is Gem box. 90061 s is 86400 + 3600 + 60 + 1: one day, one hour and one minute.
		Transform box = Host.Find("UIRoot/V_DiscountStores/GoodsScrollView").transform.GetChild(1);
		Assert.Equal("倒计时:1天1时1分", box.Find("RemainTime").GetComponent<UILabel>().text);
		// Two seconds later, 90059 s leaves zero whole minutes past the hour.
		host.Run("wait 2");
		Assert.Equal("倒计时:1天1时0分", box.Find("RemainTime").GetComponent<UILabel>().text);
		box.Find("BuySpecialBtn").gameObject.SendMessage("OnClick", null);
		// At 300 each, 10000 gold buys 33, but BuyMost stops at the stock of 3. BuyMore stays at
		// 3, so the price is 3 × 300 = 900.
		host.Run("post On_HxDiscountShopShowHide {\"EventThingsName\":\"discountInfo\",\"EventParam\":{\"IteamPrice\":300}}\nclick UIRoot/V_DiscountStores/BuyMost\nclick UIRoot/V_DiscountStores/BuyMore");
		Assert.Equal("3", Text("UIRoot/V_DiscountStores/BuyInfoNum"));
		Assert.Equal("900", Text("UIRoot/V_DiscountStores/BuyInfoPrice"));
		// A refresh replaces the list. A one-second countdown stops at zero and is shown without a
		// day part.
		host.Run("post On_HxDiscountShopInit {\"EventThingsName\":\"refresh\",\"EventParam\":{\"GoodList\":[{\"id\":9,\"name\":\"Lock\",\"lefttime\":1,\"num\":1}]}}\nwait 3");
		Assert.Equal("倒计时:0时0分", Text("UIRoot/V_DiscountStores/GoodsScrollView/DiscountGoodsItem(Clone)/RemainTime"));
		// Resets the singleton so that the gold does not reach other tests.
		HxRoleUser.m_instance = null;
	}

	[Fact]
	public void DialogueOpensOnItsStateShowsEachSpeakerAndCloses()
	{
		string output = Run(@"post SwitchState 4
post on_HxSenceDialogueAccept {""EventThingsName"":""Init"",""EventParam"":{""Des"":""Who goes there?"",""Type"":""Left"",""HeadPoint"":{""Page"":""guard""}}}
post on_HxSenceDialogueAccept {""EventThingsName"":""Init"",""EventParam"":{""Des"":""A friend."",""Type"":""Right"",""HeadPoint"":{""Page"":""hero""}}}
click UIRoot/V_Dialogue/SkipBtn");
		// State 4 opens the dialogue. The second Init replaces the first, hiding the left side and
		// loading the hero picture from the story folder.
		Assert.False(Shown("UIRoot/V_Dialogue/LeftObj"));
		Assert.Equal("A friend.", Text("UIRoot/V_Dialogue/RightText"));
		Assert.Equal("story/hero", Host.Find("UIRoot/V_Dialogue/RightPic").GetComponent<UITexture>().mainTexture.name);
		Assert.EndsWith("posted main_on_event {EventFrom: UISkip, EventNode: SenceDialogue, EventType: click, EventParam: , EventThingsName: Skip}\n", output);
		// A new Run reopens the dialogue; Hide posts Done, then asks for the dialogue window to be
		// destroyed.
		output = Run("post SwitchState 4\npost on_HxSenceDialogueAccept {\"EventThingsName\":\"Hide\"}");
		Assert.EndsWith(Click("SenceDialogue", "UISenceDialogue", "Done", "") + "posted DestroyNormalControl WIN_ID_SENCE_DIALOG\n", output);
		Assert.Null(Host.Find("UIRoot/V_Dialogue"));
	}

	[Fact]
	public void GiftTabsShowThePurseAndSendTheOtherTabsScreen()
	{
		string output = Run(@"open C_GiftCommon
post on_HxGiftCommon {""EventParam"":{""ChargeGiftShow"":true,""ChargeGiftNum"":2,""ChargeGiftFlashShow"":false,""IsRecharged"":true,""Select"":1,""Power"":900,""Gold"":50,""Copper"":7000}}
click UIRoot/V_GiftCommon/Btns[1]
click UIRoot/V_GiftCommon/Btns[4]");
		// Purse values and the gift count are copied to labels. After the tab clicks both recharge
		// panels are hidden, and tab 4 sends Vip Charge.
		Assert.Equal(new[] { "900", "50", "7000", "2" }, new[] { Text("UIRoot/V_GiftCommon/Power"), Text("UIRoot/V_GiftCommon/Gold"), Text("UIRoot/V_GiftCommon/Copper"), Text("UIRoot/V_GiftCommon/ChargeGiftNum") });
		Assert.False(Shown("UIRoot/V_GiftCommon/DoubleRecharge") || Shown("UIRoot/V_GiftCommon/ChargeGift"));
		Assert.EndsWith("posted main_on_event {EventType: click, EventNode: Vip, EventThingsName: Charge, EventParam: , EventFrom: UIVip}\n", output);
	}

	[Fact]
	public void MagicSourceOpensOnItsStateShowsTheFruitPickedAndCloses()
	{
		string output = Run(@"post SwitchState 60
post on_HxDanSoul_Init {""EventParam"":{""QixueCurExp"":30,""QixueMaxExp"":120,""SpdCurExp"":1,""SpdMaxExp"":2,""DefCurExp"":0,""DefMaxExp"":5,""AttCurExp"":45,""AttMaxExp"":300}}
click UIRoot/V_MagicSource/FruitBtn3Click
post on_HxDanSoulShowTip {""EventParam"":{""CurrentLevel"":3,""CurrentLevelProperty"":""+30"",""NextLevel"":4,""NextLevelProperty"":""+40"",""ExpPercent"":""30/120""}}");
		// The fruit 3 click sends View 2, and View 1 is also posted.
		Assert.Contains(Click("DanSoul", "UIDanSoul", "View", "2"), output);
		Assert.Contains(Click("DanSoul", "UIDanSoul", "View", "1"), output);
		// State 60 opened the view, and Percent shows 30 / 120 = 0.25.
		Assert.Equal(0.25f, Host.Find("UIRoot/V_MagicSource/Percent").GetComponent<UISlider>().value);
		// The tip fills the level, next property and exp line, and SelectedBorder1 is hidden.
		Assert.Equal(new[] { "生命树果", "3", "+40", "30/120" }, new[] { Text("UIRoot/V_MagicSource/FruitType"), Text("UIRoot/V_MagicSource/CurrentLevel"), Text("UIRoot/V_MagicSource/NextProperty"), Text("UIRoot/V_MagicSource/ExpLine") });
		Assert.False(Shown("UIRoot/V_MagicSource/SelectedBorder1"));
		// Close, in a new script, destroys the view.
		Run("post SwitchState 60\nclick UIRoot/V_MagicSource/CloseBtnClick");
		Assert.Null(Host.Find("UIRoot/V_MagicSource"));
	}

	[Fact]
	public void MagicStrengthCountsPillsUpToThoseOwnedAndSendsThem()
	{
		string output = Run(@"post SwitchState 61
post on_HxLoyalty_Init {""EventParam"":{""DXLv"":2,""CurDXLv"":10,""NxtDXLv"":20,""CurDXExp"":45,""MaxDXExp"":300,""CurLDNum"":2}}
click UIRoot/V_MagicStrength/Plus
click UIRoot/V_MagicStrength/Plus
click UIRoot/V_MagicStrength/Plus
click UIRoot/V_MagicStrength/Strength");
		// DXLv 2 sets the level label, and 45 / 300 = 0.15 fills the bar.
		Assert.Equal("波导强化等级：2级", Text("UIRoot/V_MagicStrength/Level"));
		Assert.Equal(0.15f, Host.Find("UIRoot/V_MagicStrength/ExpValue").GetComponent<UISlider>().value);
		// Three Plus clicks with two pills owned stop at 2, which Strength sends.
		Assert.EndsWith(Click("Loyalty", "UILoyalty", "Upgrade", "2"), output);
		UIInput input = Host.Find("UIRoot/V_MagicStrength/NumInput").GetComponent<UIInput>();
		// An emptied input counts as zero, so one Plus gives 1.
		input.value = "";
		Host.Find("UIRoot/V_MagicStrength/Plus").SendMessage("OnClick", null);
		Assert.Equal("1", input.value);
		Run("post SwitchState 61\nclick UIRoot/V_MagicStrength/CloseBtnClick");
		Assert.Null(Host.Find("UIRoot/V_MagicStrength"));
	}

	[Fact]
	public void LevelUpShowsTheGainsAndAsksToBeClosed()
	{
		string output = Run(@"open C_LevelUp
call C_LevelUp SetInfo {""LastLevel"":9,""NowLevel"":10,""Hp"":""+50"",""Attack"":""+5"",""Armor"":""+3"",""Speed"":""+1""}
click UIRoot/V_LevelUp/Bgbtn");
		// SetInfo copies each field to its label, and the background click posts
		// DestroyLevelUpEffect.
		Assert.Equal(new[] { "9", "10", "+50", "+1" }, new[] { Text("UIRoot/V_LevelUp/LastLevel"), Text("UIRoot/V_LevelUp/NowLevel"), Text("UIRoot/V_LevelUp/Hp"), Text("UIRoot/V_LevelUp/Speed") });
		Assert.EndsWith("posted DestroyLevelUpEffect\n", output);
	}

	[Fact]
	public void LineupPutsEachHeroInItsPlaceAndSendsHide()
	{
		string output = Run(@"open C_Lineup
post on_HxLineup {""EventThingsName"":""Init"",""EventParam"":[{""Map"":""head_1"",""Name"":""Ann""},{""Map"":""head_2"",""Name"":""Bo""}]}
post on_HxLineup {""EventThingsName"":""Init"",""EventParam"":[{""Map"":""head_3"",""Name"":""Cy""}]}
click UIRoot/V_Lineup/CloseBtn");
		// The second Init clears the first: slot 0 holds only Cy, and slot 1 is empty.
		Assert.Equal("head_3", Sprite("UIRoot/V_Lineup/HeroLineupObj[0]/HeroHead(Clone)/HeadMap"));
		Assert.Equal("Cy", Text("UIRoot/V_Lineup/HeroLineupObj[0]/HeroHead(Clone)/Name"));
		Assert.Equal(1, Host.Find("UIRoot/V_Lineup/HeroLineupObj[0]").transform.childCount);
		Assert.Null(Host.Find("UIRoot/V_Lineup/HeroLineupObj[1]/HeroHead(Clone)"));
		Assert.EndsWith(Click("Lineup", "UILineup", "Hide", ""), output);
	}

	[Fact]
	public void LoginWheelShowsPrizesTurnsAndShowsThePrizeLandedOn()
	{
		string output = Run(@"open C_LoginTurntable
post on_HxLoginTurntable {""EventThingsName"":""Init"",""EventParam"":{""Tips"":""1 turn left"",""Items"":[""100 gold"",""Gem"",""Key""]}}
click UIRoot/V_LoginTurntable/TurnBtn
post on_HxLoginTurntable {""EventThingsName"":""Result"",""EventParam"":{""Index"":1}}");
		// Result Index 1 names Gem in the tip and moves the selection onto the second item.
		Assert.Equal(new[] { "1 turn left", "Key", "Gem" }, new[] { Text("UIRoot/V_LoginTurntable/Tips"), Text("UIRoot/V_LoginTurntable/ItemsText[2]"), Text("UIRoot/V_LoginTurntable/RewardTipsText") });
		Assert.Contains(Click("LoginTurntable", "UILoginTurntable", "Turn", ""), output);
		Assert.Equal(Host.Find("UIRoot/V_LoginTurntable/ItemsText[1]").transform.position, Host.Find("UIRoot/V_LoginTurntable/SelectEffect").transform.position);
		Assert.True(Shown("UIRoot/V_LoginTurntable/RewardTips"));
		// A fresh script opens the wheel, and the background click hides the tip.
		Run("open C_LoginTurntable\nclick UIRoot/V_LoginTurntable/RewardTipsBg");
		Assert.False(Shown("UIRoot/V_LoginTurntable/RewardTips"));
	}

	[Fact]
	public void LuckyWheelSpinsTheCountPickedAndShowsOneOrManyRewards()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run(@"open C_LuckyTurnTable
post on_HxTurnTable {""EventThingsName"":""Init"",""EventParam"":{""Infor"":""Spin to win"",""Time"":""3 days"",""Items"":[{""Map"":""gold"",""Name"":""Gold""},{""Map"":""gem"",""Name"":""Gem""}],""Nums"":[1,10]}}
click UIRoot/V_LuckyTurnTable/StartBtn
click UIRoot/V_LuckyTurnTable/NumBtn[1]
click UIRoot/V_LuckyTurnTable/StartBtn");
		Assert.Equal(new[] { "Spin to win", "3 days", "gem", "Gem", "10" }, new[] { Text("UIRoot/V_LuckyTurnTable/Infor"), Text("UIRoot/V_LuckyTurnTable/Time"), Sprite("UIRoot/V_LuckyTurnTable/IconsSprite[1]"), Text("UIRoot/V_LuckyTurnTable/IconsLabel[1]"), Text("UIRoot/V_LuckyTurnTable/NumText[1]") });
		// The first Start sends the first count, 1; after NumBtn[1] it sends 10.
		Assert.EndsWith(Click("TurnTable", "UITurnTable", "Start", "1") + Click("TurnTable", "UITurnTable", "Start", "10"), output.ToString());
		// DangBan stays shown while the spin is pending and hides on the result.
		Assert.True(Shown("UIRoot/V_LuckyTurnTable/DangBan"));
		host.Run("post on_HxTurnTable {\"EventThingsName\":\"Result\",\"EventParam\":{\"Index\":1,\"Rewards\":[{\"Map\":\"gem\",\"Name\":\"Gem\"}]}}");
		Assert.False(Shown("UIRoot/V_LuckyTurnTable/DangBan") || Shown("UIRoot/V_LuckyTurnTable/ManyReward"));
		Assert.Equal("Gem", Text("UIRoot/V_LuckyTurnTable/OneRewardName"));
		// Two rewards hide the single-reward view and list the names one per line; the close
		// button hides the list.
		host.Run("post on_HxTurnTable {\"EventThingsName\":\"Result\",\"EventParam\":{\"Index\":0,\"Rewards\":[{\"Name\":\"Gem\"},{\"Name\":\"Gold\"}]}}");
		Assert.False(Shown("UIRoot/V_LuckyTurnTable/OneReward"));
		Assert.Equal("Gem\nGold", Text("UIRoot/V_LuckyTurnTable/ManyRewardLabel"));
		host.Run("click UIRoot/V_LuckyTurnTable/ManyRewardBtn");
		Assert.False(Shown("UIRoot/V_LuckyTurnTable/RewardList"));
	}

	[Fact]
	public void MazeShowsItsCountsAndSendsItsButtons()
	{
		string output = Run(@"open C_Maze
post on_HxMaze {""EventThingsName"":""Init"",""EventParam"":{""ActionNum"":""5/10"",""KeyNum"":2,""CurrentLevel"":3,""CoolTime"":""00:00:00""}}
click UIRoot/V_Maze/ExplainBtn
click UIRoot/V_Maze/isUseKey
click UIRoot/V_Maze/StartBtn
click UIRoot/V_Maze/ReturnBtn");
		// Init copies the counts. The key toggle makes Start send true, and Return sends Hide.
		Assert.Equal(new[] { "5/10", "2", "3" }, new[] { Text("UIRoot/V_Maze/ActionNum"), Text("UIRoot/V_Maze/KeyNum"), Text("UIRoot/V_Maze/CurrentLevel") });
		Assert.True(Shown("UIRoot/V_Maze/Explain"));
		Assert.EndsWith(Click("Maze", "UIMaze", "Start", "true") + Click("Maze", "UIMaze", "Hide", ""), output);
	}
}
