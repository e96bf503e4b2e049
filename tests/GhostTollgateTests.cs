/*
 * Drives the ghost-land, ghost-point and tollgate windows through Host scripts, then checks what
 * they show and the main_on_event lines they post to the writer. Each test opens a window and
 * feeds it an init post with JSON. It then reads labels and sprites through Text, Sprite and
 * Shown, and clicks paths and compares the lines posted. Sent, Ghost and People build the exact
 * text of a posted click event, so an expected line must match the field order and spacing
 * exactly. Out reads the shared writer and then empties it, so each assertion sees only what was
 * posted since the last call.
 */
using static Screen;
using System.IO;
using UnityEngine;
using Xunit;

public class GhostTollgateTests
{
	/// <summary>
	/// Root paths of the three windows; tests append child names to them.
	/// </summary>
	const string Land = "UIRoot/V_GhostLand/", Point = "UIRoot/V_GhostLandPoint/", Toll = "UIRoot/V_TollgatePoint/";

	/// <summary>
	/// Two chapters for the chapter test. The OPEN one has passId 11 and three stars and must enter
	/// only after the confirm panel. The INPROGRESS one has passId 12 and must enter at once.
	/// </summary>
	const string Chapters = "[{\"name\":\"Gate A\",\"passId\":\"11\",\"state\":\"OPEN\",\"maxStarLv\":3},{\"name\":\"Gate B\",\"passId\":\"12\",\"state\":\"INPROGRESS\",\"maxStarLv\":0}]";

	/// <summary>
	/// Init post shared by both tollgate tests: CurrentDiff EASY, SelectIndex 1, one hero reward,
	/// one item reward and two enemies. The second enemy, Troll, has posX 100 and rotY -80, which
	/// the guide test expects back as (100, -80, 0).
	/// </summary>
	const string TollInit = "post on_HxGameLevelsSelect_Init {\"EventThingsName\":\"Init\",\"EventParam\":{\"Difficult\":2,\"PassState\":1,\"CurrentDiff\":\"EASY\",\"SelectIndex\":1,\"ScenceName\":\"Dark Wood\","
		+ "\"TollgateReward\":[{\"headPoint\":\"hero_7\",\"Profession\":\"Mage\",\"quality\":6},{\"goodPoint\":\"item_3\",\"quality\":\"Purple\"}],\"IsNew\":false,"
		+ "\"PeopleList\":[{\"id\":\"e1\",\"idx\":0,\"EnemyName\":\"Goblin\",\"lineupRes\":\"gob\",\"IsNewly\":false,\"posX\":-100,\"rotY\":50},{\"id\":\"e2\",\"idx\":1,\"EnemyName\":\"Troll\",\"lineupRes\":\"troll\",\"IsNewly\":true,\"posX\":100,\"rotY\":-80}]}}";

	/// <summary>
	/// Reads the sprite name of the UISprite on the object at path. A missing object or component
	/// throws, so the test errors instead of failing an assertion.
	/// </summary>
	static string Sprite(string path) { return Host.Find(path).GetComponent<UISprite>().spriteName; }

	/// <summary>
	/// Uses activeInHierarchy, so an object counts as hidden when it or any parent is inactive.
	/// </summary>
	static bool Shown(string path) { return Host.Find(path).activeInHierarchy; }

	/// <summary>
	/// Expected line for a click on one enemy: its id and its index from PeopleList, such as e1
	/// with 0.
	/// </summary>
	static string People(string id, int index) { return "posted main_on_event {EventType: click, EventNode: MainTaskScence, EventFrom: UIDuplicate, EventParam: {currentPoint: " + id + ", pointIndex: " + index + "}, EventThingsName: people}\n"; }

	/// <summary>
	/// Builds the exact posted line of a click event, with fields in the order EventType,
	/// EventNode, EventFrom, EventParam, EventThingsName. An empty param leaves "EventParam: ," in
	/// the text.
	/// </summary>
	static string Sent(string node, string from, string param, string thing) { return "posted main_on_event {EventType: click, EventNode: " + node + ", EventFrom: " + from + ", EventParam: " + param + ", EventThingsName: " + thing + "}\n"; }

	/// <summary>
	/// Click events of the ghost-land window, posted from UIGhostlands to the Ghostlands node.
	/// </summary>
	static string Ghost(string param, string thing) { return Sent("Ghostlands", "UIGhostlands", param, thing); }

	/// <summary>
	/// Returns everything written so far with carriage returns stripped, then clears the writer so
	/// the next Out starts empty. A bare Out call is how a test drops its setup output.
	/// </summary>
	static string Out(StringWriter output) { string text = output.ToString().Replace("\r", ""); output.GetStringBuilder().Clear(); return text; }

	/// <summary>
	/// Opens the ghost-land window and posts its Init with the given chapter number and passInfos
	/// JSON. The fixed fields give totalStarLv 9 and leftenterCount 3, and the first test reads
	/// these back.
	/// </summary>
	static Host OpenLand(StringWriter output, string chapter, string chapters)
	{
		var host = new Host(output);
		host.Run("open M_GhostLand\npost on_HxGhostlands_Init {\"EventThingsName\":\"Init\",\"EventParam\":{\"chapter\":" + chapter + ",\"passInfos\":" + chapters
			+ ",\"rewardVo\":{\"canDraw\":true,\"hasDraw\":false},\"totalStarLv\":9,\"leftbuyCount\":2,\"rank\":15,\"starReward\":false,\"leftenterCount\":3,\"inprogress\":false}}\nwait 0.1");
		return host;
	}

	[Fact]
	public void GhostLandShowsItsLayerAndClaimsThenAsksForTheLayerReward()
	{
		var output = new StringWriter();
		// Chapter 2 with no passInfos. The layer label and the layer button sprites follow the
		// chapter. With rewardVo canDraw true and hasDraw false, RewardAni is expected to show.
		var host = OpenLand(output, "2", "[]");
		Assert.Equal("挑战总评星级：9", Text(Land + "TotalStar"));
		Assert.Equal("剩余次数：3", Text(Land + "RemainTimes"));
		Assert.Equal("第二层奖励", Text(Land + "LayerRewardText"));
		Assert.Equal("9_0001_btn_orange", Sprite(Land + "LayerBtnsSp[1]"));
		Assert.Equal("9_0001_btn_orange2", Sprite(Land + "LayerBtnsSp[0]"));
		Assert.True(Shown(Land + "RewardAni"));
		Out(output);
		// Three clicks but only two posts expected. LayerReward posts ReceiveLayerReward,
		// LayerBtns[1] posts nothing for the chapter already shown, and LayerBtns[0] posts
		// TurnPage with 1.
		host.Run("click " + Land + "LayerReward\nclick " + Land + "LayerBtns[1]\nclick " + Land + "LayerBtns[0]");
		Assert.EndsWith(Ghost("", "ReceiveLayerReward") + Ghost("1", "TurnPage"), Out(output));
		// After the ReceiveLayerReward answer, the animation is expected off, and a further click
		// posts LayerRewardTips instead of a second claim.
		host.Run("post on_HxGhostlands_Init {\"EventThingsName\":\"ReceiveLayerReward\"}\nclick " + Land + "LayerReward");
		Assert.False(Shown(Land + "RewardAni"));
		Assert.EndsWith(Ghost("", "LayerRewardTips"), Out(output));
		// Destroying the window must still post Hide; Contains is used because other lines may
		// come with it.
		host.Run("call M_GhostLand Destroy");
		Assert.Contains(Ghost("", "Hide"), Out(output));
	}

	[Fact]
	public void PointRowOpenedOnItsOwnPostsOnAMessengerOfItsOwn()
	{
		var output = new StringWriter();
		// A point row opened without a parent window posts ghost_item_communite with 0 on its
		// confirm click.
		new Host(output).Run("open C_GhostPointItem\ncall C_GhostPointItem SetInfo {\"state\":\"OPEN\",\"PointId\":\"p1\"}\nclick UIRoot/V_GhostPointItem/ComfirmBtn");
		Assert.EndsWith("posted ghost_item_communite 0\n", Out(output));
	}

	[Fact]
	public void ChapterShowsItsStarsAndEntersAfterConfirmOrAtOnceWhileInProgress()
	{
		var output = new StringWriter();
		var host = OpenLand(output, "1", Chapters);
		// Path of the first cloned chapter row. Both rows share the (Clone) name, so the second
		// row is reached by child index further down.
		string row = Land + "CheapterScroll/GhostCheapter(Clone)/";
		Assert.Equal("Gate A", Text(row + "cheapterName"));
		Assert.Equal("1", Text(row + "cheapterNum"));
		// With maxStarLv 3, starSprite[2] takes the lit sprite and starSprite[3] keeps the unlit
		// one.
		Assert.Equal("b_0002_bigstar", Sprite(row + "starSprite[2]"));
		Assert.Equal("b_0001_bigstar2", Sprite(row + "starSprite[3]"));
		Assert.False(Shown(row + "shine"));
		// Cancel first, then the OPEN row. The confirm panel must show, and no Enter event may be
		// posted yet.
		host.Run("click " + Land + "EnterCancle\nclick " + row + "enterCheapter");
		Assert.True(Shown(Land + "EnterPanel"));
		Assert.DoesNotContain("Enter}", Out(output));
		host.Run("click " + Land + "EnterComfirm");
		Assert.EndsWith(Ghost("11", "Enter"), Out(output));
		// The second row is INPROGRESS, so its click must post Enter with passId 12 at once,
		// without the panel. OnClick is sent straight to the object because a path cannot tell the
		// two clones apart.
		Host.Find(Land + "CheapterScroll").transform.GetChild(1).Find("enterCheapter").gameObject.SendMessage("OnClick", null);
		Assert.EndsWith(Ghost("12", "Enter"), Out(output));
		// A TurnPage answer replaces the list. childCount counts inactive children too, so exactly
		// one child means the two old rows must have left the scroll.
		host.Run("post on_HxGhostlands_Init {\"EventThingsName\":\"TurnPage\",\"EventParam\":{\"chapter\":2,\"rewardVo\":{},\"passInfos\":[{\"name\":\"Gate C\",\"state\":\"CLOSED\"}]}}");
		Assert.Equal(1, Host.Find(Land + "CheapterScroll").transform.childCount);
		Assert.Equal("Gate C", Text(row + "cheapterName"));
	}

	[Fact]
	public void RankButtonAsksForTheRankListShowsItsRowsAndHidesItOnTheNextClick()
	{
		var output = new StringWriter();
		var host = OpenLand(output, "1", "[]");
		// PlayerRank asks for the ranking. The Ranking answer fills one row, and the row's five
		// labels are joined and checked together.
		host.Run("click " + Land + "PlayerRank\npost on_HxGhostlandsShowClose {\"EventThingsName\":\"Ranking\",\"EventParam\":[{\"rank\":1,\"PlayerName\":\"Ann\",\"playerLevel\":40,\"playerStrength\":9000,\"totalStar\":45}]}");
		string row = Land + "RankScroll/RankItem(Clone)/";
		Assert.Equal("1 Ann 40 9000 45", string.Join(" ", Text(row + "RankNum"), Text(row + "Name"), Text(row + "Level"), Text(row + "Power"), Text(row + "StarNum")));
		Out(output);
		// Expected: RankClose posts nothing, the next PlayerRank asks for Ranking again, and the
		// one after it hides the panel and posts GhostdomRankHide. Equal fails on any extra post.
		host.Run("click " + Land + "RankClose\nclick " + Land + "PlayerRank\nclick " + Land + "PlayerRank");
		Assert.False(Shown(Land + "RankPanel"));
		Assert.Equal(Ghost("", "Ranking") + Ghost("", "GhostdomRankHide"), Out(output));
	}

	[Fact]
	public void StarRewardRowShowsItsBoxAndOnlyAClaimableRowSendsTheClaim()
	{
		var output = new StringWriter();
		var host = OpenLand(output, "1", "[]");
		// Two reward rows. Id 2 needs 40 stars and can be drawn; id 5 needs 100 and cannot.
		host.Run("click " + Land + "RewardRank\npost on_HxGhostlandsShowClose {\"EventThingsName\":\"RewardList\",\"EventParam\":[{\"id\":\"2\",\"rewardId\":\"r2\",\"needStar\":40,\"hasDraw\":false,\"canDraw\":true},{\"id\":\"5\",\"needStar\":100,\"hasDraw\":false,\"canDraw\":false}]}");
		string row = Land + "RewardStarScroll/RewardStarItem(Clone)/";
		Assert.Equal("绿色宝箱", Text(row + "RewardName"));
		Assert.Equal("(挑战总星级达到40)", Text(row + "RewardNeed"));
		Assert.Equal("领取", Text(row + "BtnTest"));
		// A claimable row keeps its button sprite white.
		Assert.Equal(Color.white, Host.Find(row + "GetRewardBtn").GetComponent<UISprite>().color);
		Out(output);
		host.Run("click " + row + "GetRewardBtn");
		// The second row, with canDraw false, is clicked too, yet the output must hold only the
		// claim for id 2.
		Host.Find(Land + "RewardStarScroll").transform.GetChild(1).Find("GetRewardBtn").gameObject.SendMessage("OnClick", null);
		Assert.Equal(Ghost("2", "ReceiveStarReward"), Out(output));
	}

	[Fact]
	public void GhostLandPointShowsTheGateAndAsksForTheFiveStarHelper()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// LandsPointInit fills the point window. firstKill names Ann, while the five-star kill
		// label is expected to keep its fixed text.
		host.Run("open C_GhostLandPoint\npost on_HxGhostlands_Init {\"EventThingsName\":\"LandsPointInit\",\"EventParam\":{\"gateName\":\"Gate A\",\"freeRefresh\":2,\"currentStar\":3,\"itemAmount\":7,"
			+ "\"firstKill\":{\"playerName\":\"Ann\",\"date\":1400000000},\"rewardItems\":[{\"point\":\"role_1\"},{\"point\":\"item_2\"}]}}");
		Assert.Equal("Gate A 2 7 Ann 尚无五星首杀玩家", string.Join(" ", Text(Point + "CheapterName"), Text(Point + "FreeRefresh"), Text(Point + "ItemAmount"), Text(Point + "NormalKill"), Text(Point + "FiveStarKill")));
		// currentStar 3 lights Stars[2] but not Stars[3].
		Assert.Equal("b_0002_bigstar", Sprite(Point + "Stars[2]"));
		Assert.Equal("b_0001_bigstar2", Sprite(Point + "Stars[3]"));
		// Of the two rewardItems, RewardItem shows the second one, item_2.
		Assert.Equal("item_2", Sprite(Point + "RewardItem"));
		Out(output);
		// FiveStar asks for tips, and the FiveStarTips answer fills the panel text. Confirm sends
		// FiveStar and closes the panel, and ReturnBtn sends PointHide.
		host.Run("click " + Point + "FiveStar\npost on_HxGhostScence_Init_Init {\"EventThingsName\":\"FiveStarTips\",\"EventParam\":\"Use 50 gold?\"}\nclick " + Point + "FiveStarComfirm\nclick " + Point + "ReturnBtn");
		Assert.Equal("Use 50 gold?", Text(Point + "FiveStarText"));
		Assert.False(Shown(Point + "FiveStarPanel"));
		// The host also writes the test's own post, so that line sits between the two clicks in
		// the expected text.
		Assert.Equal(Sent("GhostlandScene", "UIGhostlandScene", "", "FiveStarTips") + "posted on_HxGhostScence_Init_Init {EventThingsName: FiveStarTips, EventParam: Use 50 gold?}\n"
			+ Sent("GhostlandScene", "UIGhostlandScene", "", "FiveStar") + Ghost("", "PointHide"), Out(output));
	}

	[Fact]
	public void PointRowFightsWhenOpenAndIsMarkedPassedWhenTheNextNodeArrives()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Two point rows: p1 is OPEN with starLv 2, and p2 is CLOSED.
		host.Run("open C_GhostLandPoint\npost on_HxGhostlands_Init {\"EventThingsName\":\"add_point_to_scence\",\"EventParam\":[{\"state\":\"OPEN\",\"starLv\":2,\"PointId\":\"p1\",\"name\":\"Imp\",\"IconName\":\"imp\"},{\"state\":\"CLOSED\",\"PointId\":\"p2\",\"name\":\"Wraith\"}]}\nwait 0.1");
		string row = Point + "PointScroll/PointItem(Clone)/";
		Assert.Equal("Imp 1", Text(row + "PointName") + " " + Text(row + "PointIndex"));
		Assert.Equal("b_0002_bigstar", Sprite(row + "Stars[1]"));
		// Filling the rows must end with an add_finish post.
		Assert.EndsWith(Sent("MainTaskScence", "UIDuplicate", "", "add_finish"), Out(output));
		// The next node opens before any fight was clicked.
		host.Run("post on_HxGhostScence_Init_Init {\"EventThingsName\":\"CurrentNode\",\"EventParam\":1}");
		// The CLOSED second row is clicked by child index and must still post people for p2.
		Host.Find(Point + "PointScroll").transform.GetChild(1).Find("ComfirmBtn").gameObject.SendMessage("OnClick", null);
		Assert.Contains(Sent("MainTaskScence", "UIDuplicate", "p2", "people"), Out(output));
		// p1 is fought and then a CurrentNode answer arrives. The row posts people and the
		// messenger line, turns to its passed state, and PointShine moves to (2, 80, 0).
		host.Run("click " + row + "ComfirmBtn\npost on_HxGhostScence_Init_Init {\"EventThingsName\":\"CurrentNode\",\"EventParam\":1}");
		Assert.StartsWith(Sent("MainTaskScence", "UIDuplicate", "p1", "people") + "posted ghost_item_communite 0", Out(output));
		Assert.True(Shown(row + "PassedState"));
		Assert.False(Shown(row + "NormalState"));
		Assert.Equal(new Vector3(2, 80, 0), Host.Find(Point + "PointShine").transform.localPosition);
	}

	[Fact]
	public void TollgatePointShowsStageAndRewardsAndSwitchesToAnotherDifficulty()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run("open M_TollgatePoint\n" + TollInit);
		Assert.Equal("Dark Wood", Text(Toll + "StageName"));
		Assert.Equal("b_0002_bigstar", Sprite(Toll + "StarState[0]"));
		Assert.False(Shown(Toll + "StarState[2]"));
		// Reward sprites: the hero's head and its career mark, then the item's sprite and a border
		// named after its Purple quality.
		Assert.Equal("hero_7 t_0001_ji_di2 item_3 t_0006_Purple", string.Join(" ", Sprite(Toll + "HeroRewardSprite"), Sprite(Toll + "HeroRewardCareer"), Sprite(Toll + "ItemRewardSprite"), Sprite(Toll + "ItemRewardBroder")));
		// For this init NormalText takes the color (0, 209/255, 238/255) and HardText stays white.
		// The color is compared exactly, so it must be built from the same fractions.
		Assert.Equal(new Color(0f, 209f / 255f, 238f / 255f), Host.Find(Toll + "NormalText").GetComponent<UILabel>().color);
		Assert.Equal(Color.white, Host.Find(Toll + "HardText").GetComponent<UILabel>().color);
		Out(output);
		// EsayBtn is expected to post nothing here. NormalBtn posts SwitchDiff with NORMAL, and
		// CloseBtn posts Hide.
		host.Run("click " + Toll + "EsayBtn\nclick " + Toll + "NormalBtn\nclick " + Toll + "CloseBtn");
		Assert.Equal(Sent("GameLevels", "UIGameLevelsSelect", "NORMAL", "SwitchDiff") + Sent("GameLevels", "UIGameLevelsSelect", "", "Hide"), Out(output));
	}

	[Fact]
	public void TollgatePointItemAttacksOnItsButtonAndOnTheGuidesClick()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run("open M_TollgatePoint\n" + TollInit);
		string row = Toll + "PointList/PointItem(Clone)/";
		Assert.Equal("Goblin gob", Text(row + "EnemyName") + " " + Sprite(row + "HeadIcon"));
		// Goblin has IsNewly false, so PassObj shows and Newly stays hidden.
		Assert.True(Shown(row + "PassObj"));
		Assert.False(Shown(row + "Newly"));
		Out(output);
		// GuideClick with type 3 and param 2 is expected to click the second enemy, e2 at index 1.
		// getGuidePos with the same pair is expected to answer setGuidePos with Troll's posX and
		// rotY.
		host.Run("click " + row + "AttackBtn\npost GuideClick {\"type\":3,\"param\":\"2\"}\npost getGuidePos {\"type\":3,\"param\":\"2\"}\nwait 0.5");
		Assert.Equal(People("e1", 0) + "posted GuideClick {type: 3, param: 2}\n" + People("e2", 1) + "posted getGuidePos {type: 3, param: 2}\nposted setGuidePos (100, -80, 0)\n", Out(output));
	}

	[Fact]
	public void TollgateStageShowsItsProgressAndEntersUnlessLocked()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// An unlocked stage at full stars, 2 of 2, with its new tag set.
		host.Run("open M_TollgateStage\ncall M_TollgateStage Init {\"CurrentStar\":2,\"MaxStar\":2,\"MapName\":\"map_3\",\"GateNewTag\":true,\"IsLock\":false,\"GateId\":\"g3\",\"Name\":\"Dark Wood\"}");
		const string stage = "UIRoot/V_TollgateStage/";
		Assert.Equal("Dark Wood 2/2 map_3", Text(stage + "StageName") + " " + Text(stage + "ProgressText") + " " + Sprite(stage + "StageBG"));
		// All three visibility checks are joined into one assertion.
		Assert.True(Shown(stage + "PassObjs[1]") && !Shown(stage + "Hard") && Shown(stage + "NewTag"));
		Out(output);
		// BgBtn enters g3, and GangLiIconBtn posts Click for the same gate.
		host.Run("click " + stage + "BgBtn\nclick " + stage + "GangLiIconBtn");
		Assert.Equal(Sent("GameLevels", "UIGameLevels", "g3", "EnterScene") + Sent("GameMenu", "UIGangAddition", "g3", "Click"), Out(output));
		// The first window is destroyed through host.main.windows before reopening, so the second
		// Init builds a fresh window.
		host.main.windows["M_TollgateStage"].Destroy();
		// A locked stage: Lock must show, and BgBtn must post nothing, which the empty Out
		// confirms.
		host.Run("open M_TollgateStage\ncall M_TollgateStage Init {\"CurrentStar\":0,\"MaxStar\":3,\"IsLock\":true,\"GateId\":\"g4\"}\nclick " + stage + "BgBtn");
		Assert.True(Shown(stage + "Lock"));
		Assert.Equal("", Out(output));
	}
}
