/*
 * Drives a strengthening panel. The init notification fills the level, property and experience
 * labels, the progress bar and the owned pill count, and resets the count input to 0. Plus and
 * Reduce step the typed count, and Strength sends it, clamped to the owned count, as an Upgrade
 * event. The pill icon sends CheckInfo with no parameter. All events go through sendMessage, and
 * Viewer must be set before Start wires the buttons.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class M_MagicStrength : MonoBehaviour
{
	public virtual void AddEvent ()
	{
		// on_click tells buttons apart only by the name in each MVCPassObject, so these strings
		// must match its comparisons.
		this.Viewer.CloseBtnClick.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtnClick")));
		this.Viewer.PillIconClick.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "PillIconClick")));
		this.Viewer.Plus.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Plus")));
		this.Viewer.Reduce.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Reduce")));
		this.Viewer.Strength.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Strength")));
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLoyalty_Init");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}
	
	
	public virtual void  Start ()
	{
		this.AddEvent();
	}
	
	private void on_HxLoyalty_Init ( Notification e )
	{
		object EventParam = Reflect.field(e.data, "EventParam");
		UILabel level = this.Viewer.Level;
		// op_Addition joins the prefix with the DXLv value before the suffix is appended, and the
		// property labels below are joined the same way.
		string text = Boo.Lang.Runtime.RuntimeServices.op_Addition("波导强化等级：", (object)Reflect.field(EventParam, "DXLv"));
		string text1 = "级";
		level.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(text, text1);
		UILabel currentProperty = this.Viewer.CurrentProperty;
		string text2 = "当前等级：波导强化效果+";
		object currentLevelValue = Reflect.field(EventParam, "CurDXLv");
		currentProperty.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(text2, currentLevelValue);
		UILabel nextProperty = this.Viewer.NextProperty;
		string text3 = "下一等级：波导强化效果+";
		object nextLevelValue = Reflect.field(EventParam, "NxtDXLv");
		nextProperty.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(text3, nextLevelValue);
		string curExp = ((object)Reflect.field(EventParam, "CurDXExp")).ToString();
		string maxExp = ((object)Reflect.field(EventParam, "MaxDXExp")).ToString();
		UILabel expPercent = this.Viewer.ExpPercent;
		string text4 = Boo.Lang.Runtime.RuntimeServices.op_Addition(curExp, "/");
		expPercent.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(text4, maxExp);
		// totalPill is the limit that Plus and Strength check. UnboxInt32 expects the field to
		// hold an integer.
		this.totalPill = Boo.Lang.Runtime.RuntimeServices.UnboxInt32((object)Reflect.field(EventParam, "CurLDNum"));
		UILabel currentPill = this.Viewer.CurrentPill;
		currentPill.text = this.totalPill.ToString();
		UIProgressBar expValue = this.Viewer.ExpValue;
		// For example, 45 over 180 puts the bar at 0.25. A maximum of 0 gives Infinity or NaN
		// rather than an exception.
		float single = float.Parse(curExp) / float.Parse(maxExp);
		expValue.value = single;
		UIInput numInput = this.Viewer.NumInput;
		string text5 = "0";
		numInput.value = text5;
	}
	
	/// <summary>
	/// Each button re-reads the input text first, because the player can type into it directly.
	/// Empty or non-numeric text counts as 0.
	/// </summary>
	private void on_click ( MVCPassObject _v )
	{
		if ("CloseBtnClick" == _v.name)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "DestroyNormalControl", ((WIN_ID)(61)));
		}
		else if ("PillIconClick" == _v.name)
		{
			this.sendMessage(null, "Loyalty", "UILoyalty", "CheckInfo");
		}
		else if ("Plus" == _v.name)
		{
			System.Int32.TryParse(this.Viewer.NumInput.value, out this.usedPill);
			// With 5 owned, input 4 becomes 5, input 5 stays 5, and text above the limit such as 9
			// is left unchanged.
			if (this.usedPill < this.totalPill)
			{
				this.usedPill++;
				UIInput numInput = this.Viewer.NumInput;
				object pillCount = this.usedPill;
				numInput.value = Boo.Lang.Runtime.RuntimeServices.op_Addition(pillCount, "");
			}
		}
		else if ("Reduce" == _v.name)
		{
			System.Int32.TryParse(this.Viewer.NumInput.value, out this.usedPill);
			// Input 0 stays 0. Any positive value, even one above totalPill, drops by one.
			if (this.usedPill > 0)
			{
				this.usedPill--;
				UIInput numInput1 = this.Viewer.NumInput;
				object pillCount1 = this.usedPill;
				numInput1.value = Boo.Lang.Runtime.RuntimeServices.op_Addition(pillCount1, "");
			}
		}
		else if ("Strength" == _v.name)
		{
			System.Int32.TryParse(this.Viewer.NumInput.value, out this.usedPill);
			// Only usedPill is clamped, not the input text, so with 5 owned and input 9 the event
			// carries 5 while the field still shows 9.
			if (this.usedPill > this.totalPill)
			{
				this.usedPill = this.totalPill;
			}
			// A count of 0 or less resets the input to 0, shows a tip and sends nothing.
			if (this.usedPill <= 0)
			{
				this.usedPill = 0;
				UIInput numInput2 = this.Viewer.NumInput;
				string text = "0";
				numInput2.value = text;
				NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "[ffff00]请确保输入的数值大于0！");
			}
			else
			{
				this.sendMessage(this.usedPill, "Loyalty", "UILoyalty", "Upgrade");
			}
		}
	}
	
	/// <summary>
	/// Wraps node, source, thing name and parameter into one object posted as main_on_event, with
	/// EventType fixed to click. CheckInfo passes null as the parameter.
	/// </summary>
	private void sendMessage ( object _param, string _node, string _from, string _thingsName )
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", _node);
		Reflect.setField(dynamicObject, "EventFrom", _from);
		Reflect.setField(dynamicObject, "EventThingsName", _thingsName);
		Reflect.setField(dynamicObject, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
	
	public M_MagicStrength () {}
	public V_MagicStrength Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// usedPill is rewritten from the input text on every Plus, Reduce and Strength press.
	/// </summary>
	private int totalPill;
	private int usedPill;
}
