/*
 * Opens fight, equipment, evolution, fruit-inherit and tattoo views through Host scripts, then
 * checks widgets by path, component state and the posted events written to the output. Every test
 * builds its own Host. In a script, open creates a controller and its view under UIRoot, call
 * invokes a controller method with JSON arguments, post sends an event and click fires a widget.
 * wait advances time, so steps driven by clips and timers can be checked at chosen moments.
 * Expected output lines end in \n, which is why Out strips \r before comparing.
 */
using static Screen;
using System.IO;
using UnityEngine;
using Xunit;

public class FightEquipTests
{
	static GameObject Find(string path) { return Host.Find(path); }

	static string Sprite(string path) { return Find(path).GetComponent<UISprite>().spriteName; }

	/// <summary>
	/// Finds a view under UIRoot by its name and returns its component of type T.
	/// </summary>
	static T View<T>(string name) where T : Component { return Find("UIRoot/" + name).GetComponent<T>(); }

	/// <summary>
	/// Strips carriage returns so that expected lines joined with \n match the output.
	/// </summary>
	static string Out(StringWriter output) { return output.ToString().Replace("\r", ""); }

	/// <summary>
	/// Builds a host and opens the controller before returning it, so the test can keep sending
	/// lines to the same scene.
	/// </summary>
	static Host Open(string controller, TextWriter output)
	{
		var host = new Host(output);
		host.Run("open " + controller);
		return host;
	}

	[Fact]
	public void FightShowsSceneRoundAndTheBigSkillDollForTwoSeconds()
	{
		var host = new Host(TextWriter.Null);
		// Scene picture 4 and brightness true pick the boat-room background and dim it to 0.3
		// grey. Round 3 fills the round label, and the big effect spawns the card_baihu doll.
		host.Run(@"open M_Fight
post Fight3DScene false
post SetFightScenePic 4
post SetFightSceneBrightness true
post on_event_out {""EventNode"":""Fighter"",""EventThingsName"":""play_round_info"",""EventParam"":3}
post Fight2DRolling
post Fight2DBigEffect {""Action"":""Play"",""SkillName"":""Dragon Fist"",""RolePic"":""r1"",""ModleName"":""card_baihu""}");
		const string F = "UIRoot/V_Fight/";
		Assert.False(Find(F + "Fight3DScene").activeSelf);
		Assert.Equal("Round: 3", Text(F + "RoundText"));
		UITexture pic = Find(F + "FightScenePic").GetComponent<UITexture>();
		Assert.Equal("NewGUI/Pictures/pkbg/bg_0000_boat-room", pic.mainTexture.name);
		Assert.Equal(new Color(0.3f, 0.3f, 0.3f, 1), pic.color);
		Assert.Equal("Dragon Fist", Text(F + "BigSkillName"));
		Assert.True(Find(F + "BigHead").activeSelf && Find(F + "RollingObj").activeSelf);
		GameObject doll = Find(F + "BigSkillPot/card_baihu");
		// The doll is scaled to 200, plays idle, is turned to 170 degrees and has its blood bar
		// hidden.
		Assert.Equal(new Vector3(200, 200, 200), doll.transform.localScale);
		Assert.Equal("idle", Find(F + "BigSkillPot/card_baihu/ModelAnim").GetComponent<Animation>().playing);
		Assert.Equal(new Vector3(0, 170, 0), Find(F + "BigSkillPot/card_baihu/Model3D").transform.eulerAngles);
		Assert.False(Find(F + "BigSkillPot/card_baihu/BloodBar").activeSelf);
		// After one second only the rolling object is gone; after two, the doll is removed and
		// BigHead is hidden.
		host.Run("wait 1");
		Assert.False(Find(F + "RollingObj").activeSelf);
		host.Run("wait 1");
		Assert.Null(Find(F + "BigSkillPot/card_baihu"));
		Assert.False(Find(F + "BigHead").activeSelf);
		// A second Play one second after the first restarts the window. At 2.5 s from the first
		// Play, baihu is gone but BigHead still shows, because that is only 1.5 s after yandi's
		// Play.
		host.Run(@"post Fight2DBigEffect {""Action"":""Play"",""ModleName"":""card_baihu""}
wait 1
post Fight2DBigEffect {""Action"":""Play"",""ModleName"":""card_yandi""}
wait 1.5");
		Assert.Null(Find(F + "BigSkillPot/card_baihu"));
		Assert.True(Find(F + "BigHead").activeSelf);
		// At 3.5 s, which is 2.5 s after yandi's Play, its doll is gone and BigHead is hidden.
		host.Run("wait 1");
		Assert.Null(Find(F + "BigSkillPot/card_yandi"));
		Assert.False(Find(F + "BigHead").activeSelf);
	}

	[Fact]
	public void SkipButtonAsksTheFightForItsResult()
	{
		var output = new StringWriter();
		new Host(output).Run("open M_FightSkipBtn\nclick UIRoot/V_FightSkipBtn/SkipBtn");
		// The skip click posts a ViewResult animation event with an empty parameter.
		Assert.EndsWith("posted main_on_event {EventNode: UIFighter, EventType: animation, EventFrom: UIFighter, EventThingsName: ViewResult, EventParam: }\n", Out(output));
	}

	[Fact]
	public void SpeedButtonStartsInTheGivenStateAndTogglesIt()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Init true starts on the x2-2 sprite, and one click toggles it to x2-1.
		host.Run("open M_FightSpeed2xBtn\ncall M_FightSpeed2xBtn Init true");
		Assert.Equal("bu_0001_x2-2", Sprite("UIRoot/V_FightSpeed2xBtn/SpeedBtnSprite"));
		host.Run("click UIRoot/V_FightSpeed2xBtn/SpeedBtn");
		Assert.Equal("bu_0000_x2-1", Sprite("UIRoot/V_FightSpeed2xBtn/SpeedBtnSprite"));
		// The click also sets the button's normalSprite, so x2-1 stays as the resting sprite; it
		// then posts the toggle event.
		Assert.Equal("bu_0000_x2-1", View<V_FightSpeed2xBtn>("V_FightSpeed2xBtn").SpeedBtnUIButton.normalSprite);
		Assert.EndsWith("posted on_SpeedFightAnimationOnOff\n", Out(output));
	}

	[Fact]
	public void HpDropShowsItsNumberAndGoesWhenItsClipEnds()
	{
		var host = new Host(TextWriter.Null);
		// Init takes the text and a colour object with r, g, b and a fields.
		host.Run("open M_FightDrop\ncall M_FightDrop Init \"-120\" {\"r\":1,\"g\":0,\"b\":0,\"a\":1}");
		UILabel hp = Find("UIRoot/V_FightDrop/HpText").GetComponent<UILabel>();
		Assert.Equal("-120", hp.text);
		Assert.Equal(Color.red, hp.color);
		// The view is still present at 0.8 s and gone at 0.9 s, together with its controller
		// object.
		host.Run("wait 0.8");
		Assert.NotNull(Find("UIRoot/V_FightDrop"));
		host.Run("wait 0.1");
		Assert.Null(Find("UIRoot/V_FightDrop"));
		Assert.Null(Find("M_FightDrop"));
	}

	[Fact]
	public void EffectTextShowsOnlyItsKindForTheClipsLength()
	{
		var host = Open("M_EffectText", TextWriter.Null);
		var view = View<V_EffectText>("V_EffectText");
		// All four kinds are turned off first, so the check proves that Init turns on ceji alone.
		foreach (GameObject kind in new[] { view.baoji, view.ceji, view.poji, view.shanbi }) kind.SetActive(false);
		// The clip is set to 0.5 s so that a half-second wait ends it.
		view.EffectAnim["NewEffectText"].clip.length = 0.5f;
		host.Run("call M_EffectText Init \"ceji\"");
		Assert.True(view.ceji.activeSelf);
		Assert.False(view.baoji.activeSelf || view.poji.activeSelf || view.shanbi.activeSelf);
		host.Run("wait 0.5");
		Assert.Null(Find("UIRoot/V_EffectText"));
		Assert.Null(Find("M_EffectText"));
	}

	/// <summary>
	/// One base form and one evolution; point2 5 and gesteCount 200 feed the unlock and cost
	/// labels.
	/// </summary>
	const string Evolution = "call M_Evolution SetInfo {\"protoInfo\":{\"name\":\"Rook\",\"healthMulti\":10,\"attackMulti\":12,\"armorMulti\":8,\"speedMulti\":9,\"resourcePath\":\"card_rook\",\"id\":\"345\"},"
		+ "\"evoInfo\":[{\"name\":\"Rook G2\",\"healthMulti\":14,\"attackMulti\":16,\"armorMulti\":10,\"speedMulti\":11,\"resourcePath\":\"card_rook2\",\"id\":\"346\",\"point2\":\"5\",\"gesteCount\":200}]}";

	[Fact]
	public void EvolutionShowsBothFormsAndSendsTheEvolveWhenGesteIsEnough()
	{
		// Resets the user singleton and sets geste to exactly the cost of 200.
		HxRoleUser.m_instance = null;
		HxRoleUser.instance().userId = "12";
		HxRoleUser.instance().geste = 200;
		var output = new StringWriter();
		var host = new Host(output);
		host.Run("open M_Evolution\n" + Evolution);
		const string E = "UIRoot/V_Evolution/";
		// Stats come from the multipliers: BeforeHp 10 from the base healthMulti, and AfterAt 16
		// from the evolution's attackMulti.
		Assert.Equal("10", Text(E + "BeforeHp"));
		Assert.Equal("16", Text(E + "AfterAt"));
		Assert.Equal("在[00ff00]第5章[ffffff]解锁Rook G2", Text(E + "EvoLock"));
		Assert.Equal("消耗[ffff00]声望200", Text(E + "EvoRequire"));
		// Both models spawn under their parents; the after model is scaled to 150 and turned to
		// 145 degrees.
		GameObject after = Find(E + "AfterModelParent/card_rook2");
		Assert.Equal(new Vector3(150, 150, 150), after.transform.localScale);
		Assert.Equal(new Vector3(0, 145, 0), Find(E + "AfterModelParent/card_rook2/Model3D").transform.eulerAngles);
		Assert.Equal("idle", Find(E + "BeforeModelParent/card_rook/ModelAnim").GetComponent<Animation>().playing);
		host.Run("click " + E + "EvoBtn");
		// EventParam 12345 is userId 12 followed by base id 345.
		Assert.EndsWith("posted main_on_event {EventType: click, EventNode: PeopleProperty, EventFrom: UIPeopleEvolution, EventThingsName: EvoComfirm, EventParam: 12345}\nposted on_envolution_com\n", Out(output));
		// With 199, one short of the cost, the output must end with the tip right after an
		// on_envolution_com line, so no evolve event follows.
		HxRoleUser.instance().geste = 199;
		host.Run("click " + E + "EvoBtn");
		Assert.EndsWith("posted on_envolution_com\nposted system_tip_show_text \"[ffff00]声望不足无法购买!\"\n", Out(output));
	}

	[Fact]
	public void FruitInheritListsAcceptedFruitsByPointAndConfirmsTheInherit()
	{
		var output = new StringWriter();
		var host = Open("M_FruitInherit", output);
		// Rock is the only entry whose Conditions begin with the [ff0000] tag, and the only one
		// left out. The other three are ordered by Point: 1010, 1020, 1030.
		host.Run("post on_HxInherit_AcceptInheritList {\"EventParam\":[{\"Id\":6,\"Point\":\"1030\",\"Name\":\"Fire\",\"Conditions\":\"\"},{\"Id\":8,\"Point\":\"1010\",\"Name\":\"Wind\",\"Conditions\":\"Lv.2\"},{\"Id\":7,\"Point\":\"1020\",\"Name\":\"Ice\",\"Conditions\":\"Lv.3\"},"
			+ "{\"Id\":9,\"Point\":\"1005\",\"Name\":\"Rock\",\"Conditions\":\"[ff0000]需要等级20\"}]}");
		Transform list = Find("UIRoot/V_FruitInherit/ShowAcceptInheritFruit").transform;
		Assert.Equal(3, list.childCount);
		var items = new[] { list.GetChild(0).GetComponent<V_FruitInheritItem>(), list.GetChild(1).GetComponent<V_FruitInheritItem>(), list.GetChild(2).GetComponent<V_FruitInheritItem>() };
		Assert.Equal(new[] { "Wind", "Ice", "Fire" }, new[] { items[0].Name.text, items[1].Name.text, items[2].Name.text });
		// Each icon uses the item's Point as its sprite name.
		Assert.Equal("1020", items[1].Icon.spriteName);
		Assert.Equal(new Vector3(-172.43f, -86, 0), items[0].transform.localPosition);
		// Building the list posts a ClickName for the first item, Id 8.
		Assert.Contains("EventThingsName: ClickName, EventParam: {Id: 8, isInherit: true}}", Out(output));
		// Clicking the second item moves the highlight to it and posts its Id, 7.
		items[1].ClickEvent.OnClick();
		Assert.False(items[0].Shine.gameObject.activeSelf);
		Assert.True(items[1].Shine.gameObject.activeSelf);
		Assert.EndsWith("EventThingsName: ClickName, EventParam: {Id: 7, isInherit: true}}\n", Out(output));
		// The inherit button is clicked twice before OK; the output must end with ConfirmtipsDone
		// and then the Inherit event.
		host.Run("click UIRoot/V_FruitInherit/InheritBtnClickEvent\nclick UIRoot/V_FruitInherit/InheritBtnClickEvent\nclick UIRoot/V_FruitInheritConfirmTips/OkBtnClickEvent");
		Assert.EndsWith("posted ConfirmtipsDone\nposted main_on_event {EventType: click, EventNode: Sobriquet, EventFrom: UIInherit, EventThingsName: Inherit, EventParam: }\n", Out(output));
		// Cancel destroys the confirm view.
		host.Run("click UIRoot/V_FruitInheritConfirmTips/CancelBtnClickEvent");
		Assert.Null(Find("UIRoot/V_FruitInheritConfirmTips"));
		// A new list replaces the shown one, filtered and sorted the same way.
		string three = "post on_HxInherit_AcceptInheritList {\"EventParam\":[{\"Id\":1,\"Point\":\"1040\",\"Name\":\"Sun\",\"Conditions\":\"\"},{\"Id\":2,\"Point\":\"1001\",\"Name\":\"Leaf\",\"Conditions\":\"\"},"
			+ "{\"Id\":3,\"Point\":\"1025\",\"Name\":\"Moss\",\"Conditions\":\"\"},{\"Id\":4,\"Point\":\"1000\",\"Name\":\"Rock\",\"Conditions\":\"[ff0000]需要等级20\"}]}";
		// The same item objects are reused: Leaf 1001, Moss 1025, Sun 1040, with Rock again left
		// out.
		host.Run(three);
		Assert.Equal(new[] { "Leaf", "Moss", "Sun" }, new[] { items[0].Name.text, items[1].Name.text, items[2].Name.text });
		// A one-entry list hides the spare items, and the next three-entry list shows them again.
		host.Run("post on_HxInherit_AcceptInheritList {\"EventParam\":[{\"Id\":2,\"Point\":\"1001\",\"Name\":\"Leaf\",\"Conditions\":\"\"}]}");
		Assert.False(items[1].gameObject.activeSelf || items[2].gameObject.activeSelf);
		host.Run(three);
		Assert.True(items[2].gameObject.activeSelf);
	}

	/// <summary>
	/// A shared prefix left open. Each use appends StrengthenLevel and IsCanDeify and closes both
	/// objects; MaxLevel is 15.
	/// </summary>
	const string Equip = "post on_HxStrengthenAccept {\"EventThingsName\":\"PropInit\",\"EventParam\":{\"Id\":501,\"HeadPoint\":\"eq_sword\",\"Name\":\"Iron Sword\",\"EType\":\"Weapon\",\"EquipLevel\":10,"
		+ "\"Quality\":\"Blue\",\"Property\":\"ATK +30\",\"deifyLevel\":0,\"StrengthenProperty\":\"ATK +36\",\"SellPrice\":1200,\"Successrate\":80,\"Fight\":950,\"MaxLevel\":15,\"maxflag\":false,\"maxmyth\":false,";

	[Fact]
	public void EquipStrengthenShowsTheGearStrengthensAndShowsTheResult()
	{
		var output = new StringWriter();
		var host = Open("M_EquipStrengthen", output);
		var view = View<V_EquipStrengthen>("V_EquipStrengthen");
		// At level 3 the single strengthen sends Num 1 with the item Id.
		host.Run(Equip + "\"StrengthenLevel\":3,\"IsCanDeify\":false}}\nclick UIRoot/V_EquipStrengthen/OneTimesClickEvent");
		Assert.Equal("eq_sword", Sprite("UIRoot/V_EquipStrengthen/EquipIcon"));
		Assert.Equal("+3", Text("UIRoot/V_EquipStrengthen/StrengthenLevel2"));
		Assert.Equal("80%", Text("UIRoot/V_EquipStrengthen/SuccessRate"));
		Assert.EndsWith("EventFrom: UIStrengthenFrameRight, EventThingsName: Strengthen, EventParam: {Id: 501, Num: 1, Gold: false, IsCanDeify: false}}\n", Out(output));
		// The effect is turned off first, so the check proves that the result turns it on.
		view.EffectScript.gameObject.SetActive(false);
		host.Run("post on_HxStrengthenAccept {\"EventThingsName\":\"RefineResult\",\"EventParam\":{\"IsSuccess\":true,\"ResultStr\":\"ATK +6\"}}");
		Assert.True(view.EffectScript.gameObject.activeSelf);
		// The result text goes into a StrengthenSuccess under the icon at (209, -127); the effect
		// is off again after one second.
		StrengthenSuccess bonus = view.EquipIcon.GetComponentInChildren<StrengthenSuccess>();
		Assert.Equal("ATK +6", bonus.ResultText.text);
		Assert.Equal(new Vector3(209, -127, 0), bonus.transform.localPosition);
		host.Run("wait 1");
		Assert.False(view.EffectScript.gameObject.activeSelf);
		// At level 15 with IsCanDeify true, the ten-times button deifies instead and sends Deify
		// with Num 10.
		host.Run(Equip + "\"StrengthenLevel\":15,\"IsCanDeify\":true}}\nclick UIRoot/V_EquipStrengthen/TenTimesClickEvent");
		Assert.Equal("魔化10次", Text("UIRoot/V_EquipStrengthen/TenTimesBtnLabel"));
		Assert.EndsWith("EventThingsName: Deify, EventParam: {Id: 501, Num: 10, Gold: false, IsCanDeify: true}}\n", Out(output));
		// The deify instruction opens the gold tip. Ticking CheckValue sets NotTipAgain, and
		// confirm echoes the deify data and destroys the tip.
		host.Run("post on_HxStrengthenInstructShowClose {\"EventThingsName\":\"Instruct\",\"EventParam\":{\"Type\":\"Deify\"}}\nclick UIRoot/V_GoldTips/CheckValue\nclick UIRoot/V_GoldTips/ConfirmBtn");
		Assert.EndsWith("EventFrom: UIDeifyTip, EventThingsName: Sure, EventParam: {NotTipAgain: true, DeifyData: {Id: 501, Num: 10, Gold: false, IsCanDeify: true}}}\n", Out(output));
		Assert.Null(Find("UIRoot/V_GoldTips"));
	}

	[Fact]
	public void EquipAtItsMaxLevelNoLongerStrengthens()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Level 15 equals MaxLevel and IsCanDeify is false, so the click sends no Strengthen
		// event.
		host.Run("open M_EquipStrengthen\n" + Equip + "\"StrengthenLevel\":15,\"IsCanDeify\":false}}\nclick UIRoot/V_EquipStrengthen/OneTimesClickEvent");
		Assert.DoesNotContain("EventThingsName: Strengthen", Out(output));
	}

	[Fact]
	public void TattooBoxListsTattoosOpensABatchAndShowsTheReward()
	{
		var output = new StringWriter();
		var host = Open("M_TattooBox", output);
		var view = View<V_TattooBox>("V_TattooBox");
		// Type JINGZHI picks the box sprite, Own.Points fills the score and LeftBtn false hides
		// the left arrow. Seven tattoos give seven items.
		host.Run("post on_HxTattooTurnAccept {\"EventThingsName\":\"TattooInit\",\"EventParam\":{\"Type\":\"JINGZHI\",\"RouletteTips\":\"Rare inside\",\"Take\":\"20\",\"Own\":{\"Points\":\"340\"},"
			+ "\"LeftBtn\":false,\"RightBtn\":true,\"Tattoo\":[{\"Map\":\"tat_1\"},{\"Map\":\"tat_2\"},{\"Map\":\"tat_3\"},{\"Map\":\"tat_4\"},{\"Map\":\"tat_5\"},{\"Map\":\"tat_6\"},{\"Map\":\"tat_7\"}]}}");
		Assert.Equal("w_0008_haizei", view.BoxName.spriteName);
		Assert.Equal("340", view.IntegralText.text);
		Assert.False(view.LeftBtn.gameObject.activeSelf);
		Assert.Equal(7, view.TattooList.childCount);
		V_TattooItem seventh = view.TattooList.GetChild(6).GetComponent<V_TattooItem>();
		Assert.Equal("tat_7", seventh.TattooIconSprite.spriteName);
		// The seventh item sits at (-240, -338), and its click posts its zero-based index, 6.
		Assert.Equal(new Vector3(-240, -338, 0), seventh.transform.localPosition);
		seventh.IconClickEvent.OnClick();
		Assert.EndsWith("EventThingsName: TattooClick, EventParam: 6, EventFrom: UITattooTurn}\n", Out(output));
		// After NumBtn[0] its label outline turns yellow and TurnTattoo sends 5; TurnTattoo2 sends
		// TurnNow.
		host.Run("click UIRoot/V_TattooBox/NumBtn[0]\nclick UIRoot/V_TattooBox/TurnTattoo\nclick UIRoot/V_TattooBox/TurnTattoo2");
		Assert.Equal(Color.yellow, view.NumText[0].effectColor);
		Assert.EndsWith("EventThingsName: TurnTattoo, EventParam: 5, EventFrom: UITattooTurn}\nposted main_on_event {EventType: click, EventNode: Tattoo, EventThingsName: TurnNow, EventParam: , EventFrom: UITattooTurn}\n", Out(output));
		// TattooStart swaps in the box effect, and after 1.3 s TattooEnd is posted.
		host.Run("post on_HxTattooTurnAccept {\"EventThingsName\":\"TattooStart\"}");
		Assert.Equal("w_0002_box2", view.GetComponentInChildren<TattooBoxEffect>().BoxIcon.spriteName);
		host.Run("wait 1.3");
		Assert.EndsWith("EventThingsName: TattooEnd, EventParam: , EventFrom: UITattooTurn}\n", Out(output));
		// Type Two shows the double reward and moves the single reward to (-94, -46).
		host.Run("post on_HxTattooTurnAccept {\"EventThingsName\":\"TattooGet\",\"EventParam\":{\"Type\":\"Two\",\"TattooPoint\":\"tat_3\",\"TattooName\":\"Tiger\"}}\nclick UIRoot/V_TattooBox/BgBtn");
		Assert.True(view.RewardResult.activeSelf && view.DoubleReward.activeSelf);
		Assert.Equal("Tiger", view.RewardName.text);
		Assert.Equal(new Vector3(-94, -46, 0), view.OneReward.transform.localPosition);
		// Closing the reward hides it and posts the guide's task check.
		host.Run("click UIRoot/V_TattooBox/MangRewardBtn");
		Assert.False(view.RewardResult.activeSelf);
		Assert.EndsWith("EventNode: Guide, EventThingsName: UICheck, EventParam: task, EventFrom: UIGuide}\n", Out(output));
	}

	[Fact]
	public void TattooTierChangeSlidesTheBoxesTheTappedWay()
	{
		var host = Open("M_TattooBox", TextWriter.Null);
		var view = View<V_TattooBox>("V_TattooBox");
		// Animation components are added so that the names of the clips played can be read.
		Animation shown = view.BoxIcon2.gameObject.AddComponent<Animation>(), next = view.BoxIcon.gameObject.AddComponent<Animation>();
		const string Init = "post on_HxTattooTurnAccept {\"EventThingsName\":\"TattooInit\",\"EventParam\":{\"Type\":\"NITIAN\",\"Own\":{},\"LeftBtn\":true,\"RightBtn\":true,\"Tattoo\":[]}}";
		// Each arrow click is followed by a fresh init. Going right plays Box_Out_R on the shown
		// box and Box_In_L on the next.
		host.Run(Init + "\nclick UIRoot/V_TattooBox/RightBtn\n" + Init);
		Assert.Equal(new[] { "Box_Out_R", "Box_In_L" }, new[] { shown.playing, next.playing });
		// After 0.2 s, going left plays the mirror clips.
		host.Run("wait 0.2\nclick UIRoot/V_TattooBox/LeftBtn\n" + Init);
		Assert.Equal(new[] { "Box_In_R", "Box_Out_L" }, new[] { shown.playing, next.playing });
	}

	[Fact]
	public void ExchangeTattooCountsPointsByAmountAndConfirmsIt()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Point 20 is the cost per unit. Quality Red colours the name, and NeedActivate false
		// hides tattooState.
		host.Run("open M_ExchangeTattoo\npost on_HxTattooShopInfo {\"EventParam\":{\"Id\":\"t12\",\"Max\":5,\"Map\":\"tat_12\",\"Name\":\"Dragon\",\"Type\":\"兑换钻石积分\",\"Point\":20,\"NeedActivate\":false,\"Quality\":\"Red\"}}");
		const string X = "UIRoot/V_ExchangeTattoo/";
		Assert.Equal("兑换钻石积分：20", Text(X + "Point"));
		Assert.Equal(Color.red, Find(X + "Name").GetComponent<UILabel>().color);
		Assert.False(Find(X + "tattooState").activeSelf);
		// Max sets 5, Plus stays capped at 5 and Reduce drops to 4, so the points read 4 × 20 =
		// 80.
		host.Run("click " + X + "Max\nclick " + X + "Plus\nclick " + X + "Reduce");
		Assert.Equal("4", Text(X + "Amount"));
		Assert.Equal("兑换钻石积分：80", Text(X + "Point"));
		// Confirm sends the shop id with amount 4, and Close posts CloseExchangeTattoo.
		host.Run("click " + X + "Confirm\nclick " + X + "Close");
		Assert.EndsWith("posted main_on_event {EventType: click, EventNode: TattooShop, EventFrom: UITattooShopInfo, EventThingsName: Sure, EventParam: {Shop_ID: t12, Shop_NUM: 4}}\nposted CloseExchangeTattoo\n", Out(output));
	}
}
