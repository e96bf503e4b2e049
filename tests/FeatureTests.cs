/*
 * Drives the quiz and hero-draw activities through Host scripts made of reply, post, click and
 * wait lines. Each test then checks widget text found by path, the JSON requests gathered in
 * GameServer.requests, and the notices written to the output writer. The quiz tests cover a
 * shuffled question, a correct answer and each kind of refusal. The draw test steps through init,
 * start, a refused change and a claim in that order, and reads each request by its position in the
 * request list.
 */
using static Screen;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FeatureTests
{
	/// <summary>
	/// An open, unanswered quiz on question 2 with endTime 30. The first test sends it before the
	/// menu event and again in answer to the request that event makes.
	/// </summary>
	const string OpenQuiz = "{\"code\":0,\"content\":[{\"id\":1,\"start\":true,\"answered\":false,\"currentQuestion\":\"2\",\"endTime\":30}]}";

	static string LastRequest() { return GameServer.requests.Last(); }

	[Fact]
	public void QuizShowsShuffledAnswersAndSendsThePickedAnswersNumber()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// The reply line comes before the menu event; the check below shows that the event itself
		// sends U_INIT_GUESS_NEW with empty data.
		host.Run("reply U_INIT_GUESS_NEW " + OpenQuiz + "\npost main_on_event {\"EventNode\":\"Menu\",\"EventThingsName\":\"Show\",\"EventFrom\":\"UIAnswer\"}");
		Assert.Equal("{\"code\":\"U_INIT_GUESS_NEW\",\"data\":{}}", LastRequest());
		host.Run("reply U_INIT_GUESS_NEW " + OpenQuiz);
		Assert.EndsWith("Which colour is the sky on a clear day?", Text("UIRoot/V_IQChallenge/Contents"));
		// Slots are read by index and compared after sorting, so the check holds for any shuffle.
		var shown = Enumerable.Range(0, 4).Select(i => Text("UIRoot/V_IQChallenge/Answers[" + i + "]")).ToArray();
		Assert.Equal(new[] { "Blue", "Green", "Red", "Yellow" }, shown.OrderBy(a => a));
		Assert.Equal("[ff0000]00:00:30", Text("UIRoot/V_IQChallenge/TimeText"));
		// IntArr[0] is the 1-based answer number in slot 0. For example, if it is 3, slot 0 must
		// read Red, the third entry.
		int first = HxGuessActivity.instance().IntArr[0];
		Assert.Equal(new[] { "Blue", "Green", "Red", "Yellow" }[first - 1], shown[0]);
		// Clicking slot 0 sends that answer number as a string, not the slot index 0.
		host.Run("click UIRoot/V_IQChallenge/AnswerBtns[0]");
		Assert.EndsWith("\"answer\":\"" + first + "\"}}", LastRequest());
		// A correct reply carrying question 3 and 100 copper posts the two notices in this order,
		// then shows the next question.
		host.Run("reply U_GUESS {\"code\":0,\"content\":{\"id\":1,\"start\":true,\"answered\":false,\"correct\":true,\"currentQuestion\":\"3\",\"endTime\":30,\"rewardsResult\":{\"copper\":100}}}");
		Assert.Contains("posted Notice \"Right answer!\"\nposted Notice \"+100 copper\"", output.ToString());
		Assert.EndsWith("How many legs does a spider have?", Text("UIRoot/V_IQChallenge/Contents"));
		// Hiding only deactivates the screen, so Find still returns it.
		host.Run("click UIRoot/V_IQChallenge/HideClickEvent");
		Assert.False(Host.Find("UIRoot/V_IQChallenge").activeSelf);
	}

	[Theory]
	[InlineData("{\"code\":0,\"content\":[{\"id\":1,\"start\":false,\"answered\":false}]}", "The quiz has not started.")]
	[InlineData("{\"code\":0,\"content\":[{\"id\":1,\"start\":true,\"answered\":true,\"currentQuestion\":\"2\"}]}", "You have already answered this quiz.")]
	[InlineData("{\"code\":0,\"content\":[{\"id\":1,\"start\":true,\"answered\":false,\"currentQuestion\":\"99\"}]}", "The question could not be found.")]
	public void QuizReplyThatCannotBeShownGivesItsNotice(string reply, string notice)
	{
		var output = new StringWriter();
		var host = new Host(output);
		// Called directly in place of the menu event that the first test posts.
		HxGuessActivity.instance().UICreated(null);
		host.Run("reply U_INIT_GUESS_NEW " + reply);
		Assert.Contains("posted Notice \"" + notice + "\"", output.ToString());
		// None of these replies builds the screen.
		Assert.Null(Host.Find("UIRoot/V_IQChallenge"));
	}

	[Fact]
	public void QuizOpenedAfterAnsweringOrWithNoAnswerPickedGivesItsNotice()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run("reply U_INIT_GUESS_NEW {\"code\":0,\"content\":[{\"id\":2,\"start\":true,\"answered\":true,\"currentQuestion\":\"2\"}]}");
		host.Run("post main_on_event {\"EventNode\":\"Menu\",\"EventThingsName\":\"Show\",\"EventFrom\":\"UIAnswer\"}");
		// SelectSure with EventParam 0 means no answer is picked, which gives the second notice.
		host.Run("post main_on_event {\"EventNode\":\"Answer\",\"EventFrom\":\"UIAnswer\",\"EventThingsName\":\"SelectSure\",\"EventParam\":0}");
		Assert.Contains("posted Notice \"You have already answered today's quiz.\"", output.ToString());
		Assert.Contains("posted Notice \"Choose an answer first.\"", output.ToString());
		// Pins the total at two, so an extra request from either refusal would fail the test.
		Assert.Equal(2, GameServer.requests.Count);
	}

	[Fact]
	public void HeroDrawStartsChangesMarkedCardsAndClaims()
	{
		var output = new StringWriter();
		var host = new Host(output);
		// HxCharge.calls is static, so the test takes a baseline here and later expects exactly
		// one more call.
		int charges = HxCharge.calls;
		host.Run(@"post main_on_event {""EventNode"":""Menu"",""EventThingsName"":""Show"",""EventFrom"":""UIPointHero""}
reply POINTHERO_INIT {""code"":0,""content"":{""generalNums"":[],""residue"":3,""expendGolds"":20,""rewardFixed"":""2""}}");
		Assert.Equal("{\"code\":\"POINTHERO_INIT\",\"data\":{}}", GameServer.requests[2]);
		// residue 3 shows as the remaining count, and the reward label at index 2 reads Full
		// house.
		Assert.Equal("3", Text("UIRoot/V_Divine/TodayRemain"));
		Assert.Equal("Full house", Text("UIRoot/V_Divine/RewardTypeLabel[2]"));
		host.Run(@"click UIRoot/V_Divine/DivineBtn
reply POINTHERO_START {""code"":0,""content"":{""generalNums"":[""card:baihu"",""card:yandi"",""card:baihu"",""card:zhuque"",""card:baihu""],""residue"":2,""rewardFixed"":""4""}}");
		Assert.Equal("{\"code\":\"POINTHERO_START\",\"data\":{}}", GameServer.requests[3]);
		// Three of the five cards are baihu, which reads as Three of a kind; one effect per card
		// gives five children.
		Assert.Equal("Three of a kind", Text("UIRoot/V_Divine/RewardType"));
		Assert.Equal("zhanbu_qiu3", Host.Find("UIRoot/V_Divine/DivinePicSprite[1]").GetComponent<UISprite>().spriteName);
		Transform effects = Host.Find("UIRoot/V_Divine/DivineEffectPanel").transform;
		Assert.Equal(5, effects.childCount);
		// Marking cards 1 and 4 gives one flag per card in order, 0,1,0,0,1. The reply code -2
		// yields the gold notice and one charge call.
		host.Run("click UIRoot/V_Divine/DivinePic[1]\nclick UIRoot/V_Divine/DivinePic[4]\nclick UIRoot/V_Divine/DivineBtn\nreply POINTHERO_CHANGE {\"code\":-2}");
		Assert.Equal("{\"code\":\"POINTHERO_CHANGE\",\"data\":{\"changeStatus\":\"0,1,0,0,1\"}}", GameServer.requests[4]);
		Assert.Contains("posted Notice \"Not enough gold.\"", output.ToString());
		Assert.Equal(charges + 1, HxCharge.calls);
		// The claim reply sets purse gold to 80 and resets the shown cost to 0.
		host.Run("click UIRoot/V_Divine/DivineReward\nreply POINTHERO_REWARD {\"code\":0,\"content\":{\"rewardFixed\":\"2\",\"purse\":{\"gold\":80}}}");
		Assert.Equal("{\"code\":\"POINTHERO_REWARD\",\"data\":{}}", GameServer.requests[5]);
		Assert.Contains("posted Notice \"5000 copper\"", output.ToString());
		Assert.Equal(80, Reflect.field(HxRoleUser.instance().purse, "gold"));
		Assert.Equal("0", Text("UIRoot/V_Divine/DivineCost"));
		// The card effects are cleared within one second.
		host.Run("wait 1");
		Assert.Equal(0, effects.childCount);
	}
}
