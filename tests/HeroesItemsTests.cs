/*
 * Runs the group-purchase, artifact and small item windows through Host scripts and checks their
 * labels, sprites, pooled rows and posted events. Run covers a one-shot script and returns its
 * whole output with carriage returns stripped. Tests that must look at a window between steps keep
 * their own Host and writer instead. The Heroes and Artifact init posts are reused, and edited
 * with Replace, across several tests, so changing their JSON shifts several expectations at once.
 */
using static Screen;
using System.IO;
using UnityEngine;
using Xunit;

public class HeroesItemsTests
{
	const string Group = "UIRoot/V_Grouppurchase/";

	/// <summary>
	/// Hero page 2 with two heroes. Guan Yu costs 300, is g:1 and has BuyStatus 0. Zhang Fei is g:2
	/// and has BuyStatus 2.
	/// </summary>
	const string Heroes = "post on_HxGroupBuyInit {\"EventThingsName\":\"HeroInit\",\"EventParam\":{\"CurPage\":2,\"HeroList\":["
		+ "{\"Quality\":\"Orange\",\"HeroName\":\"Guan Yu\",\"GesteBuy\":300,\"HeadPoint\":\"head_1\",\"SampleId\":\"g:1\",\"Career\":\"Warrior\",\"BuyStatus\":0},"
		+ "{\"Quality\":\"Purple\",\"HeroName\":\"Zhang Fei\",\"GesteBuy\":200,\"HeadPoint\":\"head_2\",\"SampleId\":\"g:2\",\"Career\":\"Tank\",\"BuyStatus\":2}]}}";

	/// <summary>
	/// Opens the artifact window at phase 2 with MagicValue 30 of MaxMagicValue 120. A later
	/// RefreshMagicValue of 60 gives a bar of 60 / 120 = 0.5.
	/// </summary>
	const string Artifact = "open M_Artifact\npost on_HxArtifact_Init {\"EventThingsName\":\"Init\",\"EventParam\":{\"Desc\":\"Cost 10\",\"Name\":\"Lv.3\",\"CurPhase\":2,\"MagicValue\":30,\"MaxMagicValue\":120,\"ItemNum\":5,\"LevelStatue\":[1,2,0,1,0,0]}}";

	/// <summary>
	/// Runs a script on a new Host and returns its output with carriage returns removed, for tests
	/// that only check the end result.
	/// </summary>
	static string Run(string script)
	{
		var output = new StringWriter();
		new Host(output).Run(script);
		return output.ToString().Replace("\r", "");
	}

	[Fact]
	public void GrouppurchaseShowsGoldHeroesAndRequestedRanks()
	{
		var writer = new StringWriter();
		var host = new Host(writer);
		// A RankInit that arrives before the rank button is clicked must add no rows.
		host.Run("open C_Grouppurchase\npost on_HxGroupBuyInit {\"EventThingsName\":\"PlayerInit\",\"EventParam\":{\"AccGold\":120,\"CurGold\":0}}\n" + Heroes
			+ "\npost on_HxGroupBuyInit {\"EventThingsName\":\"RankInit\",\"EventParam\":[{\"Name\":\"Eve\",\"AccGold\":1}]}");
		Transform rows = Host.Find(Group + "rank_ScrollViewItem").transform;
		Assert.Equal(0, rows.childCount);
		// After rankbtn asks for ranks, a two-row RankInit fills the list. Receivebtn then posts
		// Receive.
		host.Run("click " + Group + "rankbtn\npost on_HxGroupBuyInit {\"EventThingsName\":\"RankInit\",\"EventParam\":[{\"Name\":\"Ann\",\"AccGold\":900},{\"Name\":\"Bob\",\"AccGold\":500}]}\nclick " + Group + "Receivebtn");
		string output = writer.ToString().Replace("\r", "");
		Assert.Equal("120", Text(Group + "Accgold"));
		Assert.Equal(Color.grey, Host.Find(Group + "RewardText").GetComponent<UILabel>().color);
		Assert.Equal("Zhang Fei", Host.Find(Group + "ScrollView").transform.GetChild(1).Find("Name").GetComponent<UILabel>().text);
		Assert.Equal(2, rows.childCount);
		Assert.Equal("Bob", rows.GetChild(1).Find("Name").GetComponent<UILabel>().text);
		// The second rank row is expected at (0, 43, 0).
		Assert.Equal(new Vector3(0, 43, 0), rows.GetChild(1).localPosition);
		// The Rank request must come right before the host's echo of the answering post.
		Assert.Contains("EventThingsName: Rank, EventParam: }\nposted on_HxGroupBuyInit", output);
		Assert.EndsWith("EventFrom: UIGroupBuy, EventThingsName: Receive, EventParam: }\n", output);
	}

	[Fact]
	public void GrouppurchaseReusesPooledRowsAndParksTheRest()
	{
		var host = new Host(TextWriter.Null);
		// The second HeroInit drops Guan Yu, leaving one hero. The card count stays 2: the first
		// card is reused for Zhang Fei, and the spare is parked at x 10000 instead of being
		// destroyed.
		host.Run("open C_Grouppurchase\n" + Heroes + "\n" + Heroes.Replace("{\"Quality\":\"Orange\",\"HeroName\":\"Guan Yu\",\"GesteBuy\":300,\"HeadPoint\":\"head_1\",\"SampleId\":\"g:1\",\"Career\":\"Warrior\",\"BuyStatus\":0},", ""));
		Transform cards = Host.Find(Group + "ScrollView").transform;
		Assert.Equal(2, cards.childCount);
		Assert.Equal("Zhang Fei", cards.GetChild(0).Find("Name").GetComponent<UILabel>().text);
		Assert.Equal(new Vector3(10000, 120, 0), cards.GetChild(1).localPosition);
	}

	[Fact]
	public void HeroListRowExplainsBuysAndActivates()
	{
		const string Row = Group + "ScrollView/HeroItem(Clone)/";
		var output = new StringWriter();
		var host = new Host(output);
		// The first row's instruction button opens the explain window for that hero.
		host.Run("open C_Grouppurchase\n" + Heroes + "\nclick " + Row + "HeroInstructionbtn");
		Assert.Equal("Guan Yu", Text("UIRoot/V_explainInfo/Name"));
		Assert.Equal("1", Text(Row + "list_num"));
		// Closing the explain window destroys it. The buy button opens a price dialog showing 300.
		host.Run("click UIRoot/V_explainInfo/CloseBtn\nclick " + Row + "buyStatusbtn");
		Assert.Null(Host.Find("UIRoot/V_explainInfo"));
		Assert.Equal("300", Text("UIRoot/V_Buy_WindowShow/Price"));
		// Confirm posts Buy with the page and SampleId, then CloseWindow, and the dialog is
		// destroyed.
		host.Run("click UIRoot/V_Buy_WindowShow/ConfirmBtn");
		Assert.Null(Host.Find("UIRoot/V_Buy_WindowShow"));
		// The second card's activate button is reached by child index and must post Active for
		// g:2.
		Host.Find(Group + "ScrollView").transform.GetChild(1).Find("activeStatusbtn").SendMessage("OnClick", null);
		string text = output.ToString().Replace("\r", "");
		Assert.Contains("EventThingsName: Buy, EventParam: {CurPage: 2, SampleId: g:1}}\nposted CloseWindow", text);
		Assert.EndsWith("EventThingsName: Active, EventParam: {CurPage: 2, SampleId: g:2}}\n", text);
	}

	[Fact]
	public void ArtifactShowsPhaseBallsAndPlayerAndSendsItsClicks()
	{
		// Player info, two tab clicks, the icon click and a RefreshMagicValue of 60 all run in one
		// script.
		string output = Run(Artifact + "\npost on_HxPlayer_Info {\"EventParam\":{\"Power\":9000,\"Gold\":50,\"Money\":700,\"Name\":\"Lu\",\"Level\":1,\"Exploit\":0}}\nclick UIRoot/V_Artifact/btn[0]\nclick UIRoot/V_Artifact/btn[2]\nclick UIRoot/V_Artifact/iconBtn"
			+ "\npost on_HxArtifact_Init {\"EventThingsName\":\"RefreshMagicValue\",\"EventParam\":{\"MagicValue\":60,\"ItemNum\":4}}");
		Assert.Equal("shangguSB_3", Host.Find("UIRoot/V_Artifact/titlePanel").GetComponent<UISprite>().spriteName);
		Assert.True(Host.Find("UIRoot/V_Artifact/globeShine[0]").activeSelf);
		Assert.False(Host.Find("UIRoot/V_Artifact/globeShine[1]").activeSelf);
		Assert.Equal("总战斗力：9000", Text("UIRoot/V_Artifact/fightLabel"));
		// MagicValue 60 of 120 sets the bar's x scale to 0.5.
		Assert.Equal(0.5f, Host.Find("UIRoot/V_Artifact/bar").transform.localScale.x);
		// A ClickArtifact post with 1 must be followed directly by the market CheckInfo from the
		// icon.
		Assert.Contains("ClickArtifact, EventParam: 1}\nposted main_on_event {EventType: click, EventNode: Market, EventFrom: UIMarket, EventThingsName: CheckInfo, EventParam: it:shanggushenshi}", output);
	}

	[Fact]
	public void ArtifactLastPhaseUsesTheSpecialBallAndTopLevelFillsTheBar()
	{
		// Phase 4 with MaxMagicValue 0: the top-level text is expected, and the bar's x scale is
		// expected to be 1.
		string output = Run(Artifact.Replace("\"CurPhase\":2", "\"CurPhase\":4").Replace("\"MaxMagicValue\":120", "\"MaxMagicValue\":0")
			+ "\nclick UIRoot/V_Artifact/globeBtn[6]\nclick UIRoot/V_Artifact/globeBtn[0]");
		Assert.Equal("该神器已达到最高等级", Text("UIRoot/V_Artifact/curMagic"));
		Assert.Equal(1f, Host.Find("UIRoot/V_Artifact/bar").transform.localScale.x);
		Assert.Equal("自动购买精华\n(30钻石/个)", Text("UIRoot/V_Artifact/buyLabel"));
		// In the last phase globeShine[6] is lit.
		Assert.True(Host.Find("UIRoot/V_Artifact/globeShine[6]").activeSelf);
		// Two balls are clicked, but only one BallClick, with 0, may appear; Single counts the
		// matches.
		Assert.EndsWith("EventThingsName: BallClick, EventParam: 0}\n", output);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "BallClick"));
	}

	[Fact]
	public void ItemOfAClickedBallShowsItsStatsAndCloses()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// globeBtn[3] posts BallClick with 3, and the BallTips answer opens the item window with
		// its stats.
		host.Run(Artifact + "\nclick UIRoot/V_Artifact/globeBtn[3]\npost on_HxArtifact_Init {\"EventThingsName\":\"BallTips\",\"EventParam\":{\"health\":10,\"unignore\":8}}");
		Assert.Equal("[00ffff]等级:4[00ff00](已激活)", Text("UIRoot/V_Item/label[0]"));
		// Stats go to fixed labels: unignore 8 appears in label[10].
		Assert.Equal("抗破+8", Text("UIRoot/V_Item/label[10]"));
		// The background click destroys the item window.
		host.Run("click UIRoot/V_Item/BgBtn");
		Assert.Null(Host.Find("UIRoot/V_Item"));
		Assert.Contains("BallClick, EventParam: 3}", output.ToString());
		// A second Init on the open window, without open: phase 4 with LevelStatue [2]. Ball 6
		// with empty tips then shows level 1 in the inactive color.
		host.Run(Artifact.Replace("open M_Artifact\n", "").Replace("\"CurPhase\":2", "\"CurPhase\":4").Replace("[1,2,0,1,0,0]", "[2]")
			+ "\nclick UIRoot/V_Artifact/globeBtn[6]\npost on_HxArtifact_Init {\"EventThingsName\":\"BallTips\",\"EventParam\":{}}");
		Assert.Equal("[00ffff]等级:1[ff0000](未激活)", Text("UIRoot/V_Item/label[0]"));
	}

	[Fact]
	public void ItemIconShowsTipsAndPostsCloseIcon()
	{
		// Init fills the description and amount from Tips, and BgBtn posts CloseIcon.
		string output = Run("open C_ItemIcon\ncall C_ItemIcon Init {\"Tips\":{\"Desc\":\"A stone\",\"Map\":\"stone\",\"Amount\":3}}\nclick UIRoot/V_ItemIcon/BgBtn");
		Assert.Equal("A stone", Text("UIRoot/V_ItemIcon/label"));
		Assert.Equal("3", Text("UIRoot/V_ItemIcon/Amount"));
		Assert.EndsWith("posted CloseIcon\n", output);
	}

	[Fact]
	public void ItemDesShowsTextAndClosesOnClick()
	{
		var host = new Host(TextWriter.Null);
		// Build is called with a null first argument and the text, and the text lands in Des.
		host.Run("open C_ItemDes\ncall C_ItemDes Build null \"Long text\"");
		Assert.Equal("Long text", Text("UIRoot/V_ItemDes/Des"));
		host.Run("click UIRoot/V_ItemDes/BgBtn");
		Assert.Null(Host.Find("UIRoot/V_ItemDes"));
	}

	[Fact]
	public void HeroIconItemShowsHeroAndOpensItsMenu()
	{
		// A gold hero with StrengthenLevel 3 and a second argument of 2. The icon click opens
		// BtnMenu. The replace click posts UICheck with lineupclick, then ChangeHeroSelected with
		// h1.
		string output = Run("open C_HeroIconItem\ncall C_HeroIconItem SetHeroIconInfo {\"Color\":\"Gold\",\"HeadMap\":\"head_1\",\"Profession\":\"Mage\",\"HeroStarLevel\":2,\"IsEquip\":false,\"IsGather\":false,\"StrengthenLevel\":3,\"HeroId\":\"h1\"} 2"
			+ "\nclick UIRoot/V_HeroIconItem/IconClickEvent\nclick UIRoot/V_HeroIconItem/ReplaceClickEvent");
		Assert.Equal("t_0002_jincard", Host.Find("UIRoot/V_HeroIconItem/BgSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("+3", Text("UIRoot/V_HeroIconItem/StrengthenLv"));
		Assert.Equal("上  阵", Text("UIRoot/V_HeroIconItem/ReplaceBtnLabel"));
		Assert.False(Host.Find("UIRoot/V_HeroIconItem/IsGatherObj").activeSelf);
		Assert.True(Host.Find("UIRoot/V_HeroIconItem/BtnMenu").activeSelf);
		Assert.EndsWith("EventThingsName: UICheck, EventParam: lineupclick}\nposted ChangeHeroSelected \"h1\"\n", output);
	}

	[Fact]
	public void MemberInfoShowsMemberAndSendsCheer()
	{
		// CanCheer is false, yet the cheer click is still expected to post Cheer with Id 7.
		string output = Run("open C_MemberInfo\ncall C_MemberInfo SetInfo {\"Id\":7,\"Name\":\"Ann\",\"ProgressLevel\":\"3-2\",\"Status\":\"Online\",\"CanCheer\":false}\nclick UIRoot/V_MemberInfo/Btn_Cheer");
		Assert.Equal("Ann", Text("UIRoot/V_MemberInfo/Playername"));
		Assert.EndsWith("posted main_on_event {EventType: click, EventNode: CheerList, EventFrom: UICheerList, EventThingsName: Cheer, EventParam: 7}\n", output);
	}

	[Fact]
	public void RankingItemOfAGuildBoardShowsTheGuildAndPostsItsName()
	{
		// SetType 6 is the guild board. SetInfo takes a positional array and a list of quality
		// names, and the view click posts the leader's name.
		string output = Run("open M_RankingItem\ncall M_RankingItem SetType 6\ncall M_RankingItem SetInfo [2,\"Wei\",\"Cao Cao\",5,30,0,0,0,0,1,\"icon\"] [\"White\",\"Orange\",\"Purple\",\"Red\",\"White\"]\nclick UIRoot/V_RankingItem/ViewClickEvent");
		Assert.Equal("[cc00ff][盟主]Cao Cao", Text("UIRoot/V_RankingItem/Name"));
		Assert.Equal("[ffff00]联盟名称：[ffa500]Wei", Text("UIRoot/V_RankingItem/Des1"));
		// The rank count background is expected yellow for this row.
		Assert.Equal(Color.yellow, Host.Find("UIRoot/V_RankingItem/RankingCountBg").GetComponent<UISprite>().color);
		Assert.EndsWith("posted RankingItemBtnClick \"Cao Cao\"\n", output);
	}

	[Fact]
	public void GemDetailsShowTheGemAndSellThroughTheSellDialog()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Gem gem1 at bag index 4, marked perfect. The wash button posts Succinct, and the sell
		// button opens the sell dialog.
		host.Run("open M_Backpack_baoshi_details\ncall M_Backpack_baoshi_details SetInfo {\"Identity\":{\"Id\":\"gem1\",\"Index\":4},\"isPerfect\":true,\"Tips\":{\"Map\":\"gem_red\",\"Value\":\"+50\",\"name\":\"Ruby\",\"Desc\":\"Red\"}}"
			+ "\nclick UIRoot/V_Backpack_baoshi_details/XilianBtnClickeEvent\nclick UIRoot/V_Backpack_baoshi_details/SoldBtnClickeEvent");
		Assert.Equal("Ruby", Text("UIRoot/V_Backpack_baoshi_details/Item_name"));
		Assert.True(Host.Find("UIRoot/V_Backpack_baoshi_details/PerfectGem").activeSelf);
		// Selling destroys the dialog and hides the details window without destroying it. The Sell
		// post carries the Index 4, not the Id.
		host.Run("click UIRoot/V_SellBagGoods/SellBtnClickEvent");
		Assert.Null(Host.Find("UIRoot/V_SellBagGoods"));
		Assert.False(Host.Find("UIRoot/V_Backpack_baoshi_details").activeSelf);
		string text = output.ToString().Replace("\r", "");
		Assert.Contains("EventThingsName: Succinct, EventParam: {GemId: gem1, IsBag: true}}", text);
		Assert.Contains("posted SellBagGoodsCreate\nposted main_on_event {EventType: click, EventNode: GemPanel, EventFrom: UIGemPanel, EventThingsName: Sell, EventParam: 4}", text);
	}
}
