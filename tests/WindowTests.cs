/*
 * Exercises the C_GoldTips and C_Mission windows through a Host, either by script commands or by
 * opening a window directly via host.main.Open. The tests check label text, font size, transform
 * position, active flags, and which messages get posted to the output.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class WindowTests
{
	[Fact]
	public void GoldTipsShowsTextAndPostsTheChoice()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run(@"open C_GoldTips
call C_GoldTips SetTips ""Spend 50 gold?""
call C_GoldTips SetTipsFontsSize 22
click UIRoot/V_GoldTips/CheckValue
click UIRoot/V_GoldTips/ConfirmBtn
click UIRoot/V_GoldTips/CancelBtn");
		UILabel tips = Host.Find("UIRoot/V_GoldTips/Tips").GetComponent<UILabel>();
		Assert.Equal("Spend 50 gold?", tips.text);
		Assert.Equal(22, tips.fontSize);
		// Clicking CheckValue first makes Confirm post true. Carriage returns are stripped so the
		// check holds under either line-ending style.
		Assert.EndsWith("posted GoldTipsConfirm true\nposted GoldTipsCancel\n", output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void GoldTipsHidesCheckboxAndMovesOnlyDepth()
	{
		var host = new Host(TextWriter.Null);
		var tips = (C_GoldTips)host.main.Open("C_GoldTips");
		tips.viewer.transform.localPosition = new Vector3(10, 20, 0);
		tips.SetViewPositionZ(5);
		tips.SetSelectActive(false);
		// SetViewPositionZ changes only z, leaving the x of 10 and y of 20 set above.
		Assert.Equal(new Vector3(10, 20, 5), tips.viewer.transform.localPosition);
		Assert.False(Host.Find("UIRoot/V_GoldTips/SelectObj").activeSelf);
	}

	[Fact]
	public void MissionRowOfAnUnfinishedMissionClaimsNothing()
	{
		var output = new StringWriter();
		var host = new Host(output);
		host.Run(@"open C_Mission
post on_HxMission {""EventFrom"":""HxMission"",""EventThingsName"":""Daily"",""EventParam"":[{""Id"":2,""Name"":""Win 3 fights"",""Finish"":false}]}
click UIRoot/V_Mission/Listview/DailyItem(Clone)/Button");
		Assert.Equal("Win 3 fights", Screen.Text("UIRoot/V_Mission/Listview/DailyItem(Clone)/NameText"));
		// Because the mission has Finish false, clicking its row button posts nothing containing
		// Receive.
		Assert.DoesNotContain("Receive", output.ToString());
	}
}
