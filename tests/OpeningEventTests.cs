/*
 * Drives the opening-activity window through a scripted Host, one fresh window per test. Open
 * clears the manager's static instance, posts the menu click, checks that an empty-data
 * OPENACTIVITY_INIT request went out, and then feeds a canned init reply holding six activity
 * pages. Each test then clicks tabs and buttons by hierarchy path or posts ServicePacks events. It
 * checks the requests recorded in GameServer.requests, label text read through Text, active flags,
 * and the messages written to the output writer.
 */
using static Screen;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class OpeningEventTests
{
	const string Window = "UIRoot/V_OpenActivityContent/";

	/// <summary>
	/// Path to the first item row on activity one's page, where item 101 is shown.
	/// </summary>
	const string Row = Window + "V_OpenActivityDayOne/ContentNode[0]/V_OAListItem/";

	/// <summary>
	/// Six activities, and only A1 has an item: Id 101 with Vip 1 and State 1. A5 carries State 1
	/// at page level, and the red-dot test expects exactly slots 0 and 4 lit.
	/// </summary>
	const string Pages = "reply OPENACTIVITY_INIT {\"code\":0,\"content\":{\"Activities\":[[{\"Title\":\"A1\",\"Items\":[{\"Id\":\"101\",\"Name\":\"Gold\",\"Des\":\"100 gold\",\"VipDes\":\"200 gold\",\"Vip\":1,\"State\":1}]}],"
		+ "[{\"Title\":\"A2\"}],[{\"Title\":\"A3\"}],[{\"Title\":\"A4\"}],[{\"Title\":\"A5\",\"Card\":\"\",\"State\":1}],[{\"Title\":\"A6\"}]]}}";

	/// <summary>
	/// EventParam is embedded as a JSON string, so param must not contain quotes.
	/// </summary>
	static string Post(string id, string param) { return "post main_on_event {\"EventNode\":\"ServicePacks\",\"EventFrom\":\"UIServicePacks\",\"EventThingsName\":\"" + id + "\",\"EventParam\":\"" + param + "\"}"; }

	static Host Open(StringWriter output)
	{
		// Clearing the static instance keeps one test's manager state from carrying into the next.
		HxOpenActivityManager.m_instance = null;
		var host = new Host(output);
		host.Run("post main_on_event {\"EventType\":\"click\",\"EventNode\":\"Menu\",\"EventThingsName\":\"Show\",\"EventFrom\":\"UIMenuServicePacks\"}");
		// The init request must be recorded before its reply is fed in.
		Assert.Equal("{\"code\":\"OPENACTIVITY_INIT\",\"data\":{}}", GameServer.requests.Last());
		host.Run(Pages);
		return host;
	}

	[Fact]
	public void MenuClickOpensTheWindowOnActivityOnesPageThenShowsIt()
	{
		var output = new StringWriter();
		Open(output);
		// The posts must come in this order: prefab creation, then CelebrateOpen, then Show.
		Assert.Matches(new Regex("posted CreatePerfabDone\n.*\nposted on_HxServicePacks .*CelebrateOpen}\nposted on_HxServicePacks .*Show}\n"), output.ToString());
		Assert.True(Host.Find("UIRoot/V_OpenActivityContent").activeSelf);
		Assert.Equal("A1", Text(Window + "V_OpenActivityDayOne/TitleName[0]"));
		Assert.Equal("Gold", Text(Row + "Name"));
	}

	[Fact]
	public void EachTabShowsItsActivitysPage()
	{
		var host = Open(new StringWriter());
		// Tabs 1 to 3 share the DaySeven page, so at i = 2 that page's first title must read A3.
		string[] pages = { "DayOne", "DaySeven", "DaySeven", "DaySeven", "Day21", "Day28" };
		for (int i = 0; i < 6; i++)
		{
			host.Run("click " + Window + "TabBtn[" + i + "]");
			Assert.Equal("A" + ( i + 1 ), Text(Window + "V_OpenActivity" + pages[i] + "/TitleName[0]"));
		}
	}

	[Fact]
	public void ClaimIsSentAndItsReplyUpdatesPageAndRedDot()
	{
		var output = new StringWriter();
		var host = Open(output);
		// The dot starts lit because item 101 arrives with State 1, and the State 2 reply below
		// turns it off.
		Assert.True(Host.Find(Window + "RedPot[0]").activeSelf);
		host.Run("click " + Row + "RecieveBtn");
		Assert.Equal("{\"code\":\"OPENACTIVITY_FINISH\",\"data\":{\"id\":\"101\"}}", GameServer.requests.Last());
		host.Run("reply OPENACTIVITY_FINISH {\"code\":0,\"content\":{\"Activity\":1,\"Data\":[{\"Title\":\"A1 claimed\",\"Items\":[{\"Id\":\"101\",\"State\":2}]}]}}");
		Assert.Equal("A1 claimed", Text(Window + "V_OpenActivityDayOne/TitleName[0]"));
		Assert.False(Host.Find(Window + "RedPot[0]").activeSelf);
		// Any nonzero code produces the failure notice instead of a page update.
		host.Run("reply OPENACTIVITY_FINISH {\"code\":1}");
		Assert.Contains("posted Notice \"The reward could not be claimed.\"", output.ToString());
	}

	[Fact]
	public void CardClaimWithNoCardPickedGivesNotice260()
	{
		var output = new StringWriter();
		var host = Open(output);
		// One Run takes several commands separated by newlines, so the tab switch happens before
		// the click.
		host.Run("click " + Window + "TabBtn[4]\nclick " + Window + "V_OpenActivityDay21/BtnNode[0]/V_OABtnItem/RecieveBtn");
		Assert.Contains("posted Notice \"Choose a card first.\"", output.ToString());
		Assert.DoesNotContain(GameServer.requests, r => r.Contains("OPENACTIVITY_CARD"));
	}

	[Fact]
	public void InfoButtonsShowTheGiftTips()
	{
		var output = new StringWriter();
		var host = Open(output);
		host.Run("click " + Row + "DesBtn");
		// Because the item has Vip 1, the tip shows VipDes rather than Des.
		Assert.Equal("200 gold", Text("UIRoot/V_OAItemDes/Des"));
		host.Run(Post("CheckInfo", "101"));
		Assert.Contains("EventParam: {Des: 100 gold}, EventThingsName: CheckInfo}", output.ToString());
	}

	[Fact]
	public void RedDotMessageFollowsEveryHandledId()
	{
		var output = new StringWriter();
		var host = Open(output);
		string[] ids = { "CelebrateOpen", "RegisteTwentyEighth", "GainReward", "CheckInfo", "Hide" };
		foreach (string id in ids)
		{
			// The output is cleared so each match sees only the messages caused by this id.
			output.GetStringBuilder().Clear();
			host.Run(Post(id, "101"));
			Assert.Matches("posted on_HxServicePacksRedPot .*EventParam: \\[true,false,false,false,true,false\\]", output.ToString());
		}
	}
}
