/*
 * Runs the gem wash panel. Button clicks become "main_on_event" notifications, and the replies
 * come back as On_HxGemWashInit notifications that refresh the panel. AddEvent ties each viewer
 * button to a handler through its pass-object name, and the handlers compare that name to pick a
 * branch. gemWashInit is a coroutine that redraws the rune slots and the value rows, pausing for
 * an effect when the data asks for one. The gem list is a C_GemWashList held in c_list; it is
 * created on demand and destroyed when a hide event arrives or the panel is redrawn.
 */
using System;
using System.Collections;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable()]
public class M_GemWash : MonoBehaviour
{
	public V_GemWash Viewer;
	public NotificationCenter Msger;
	private int selectIndex;
	private C_GemWashList c_list;
	
	/// <summary>
	/// Handlers are named by string. The six rune toggles and six rune icons get names with their
	/// slot number appended, "RuneTogglesClick0" through "RuneTogglesClick5" and the same for
	/// icons, which the two rune handlers later match.
	/// </summary>
	public virtual void AddEvent()
	{
		Viewer.CloseBtnClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtnClick")));
		Viewer.CloseTipsClick.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseTipsClick")));
		Viewer.InstructionClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "InstructionClick")));
		Viewer.AddClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "AddClick")));
		Viewer.IconClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "IconClick")));
		Viewer.WashBtnClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "WashBtnClick")));
		Viewer.BagClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "BagClick")));
		for (int i = 0; i < 6; i++)
		{
			Viewer.RuneTogglesEvent[i].onClick.Add(new EventDelegate(this, "on_runeTogglesClick", new MVCPassObject(this, Boo.Lang.Runtime.RuntimeServices.op_Addition("RuneTogglesClick", i))));
			Viewer.RuneIconClickEvent[i].onClick.Add(new EventDelegate(this, "on_RuneIconClick", new MVCPassObject(this, Boo.Lang.Runtime.RuntimeServices.op_Addition("RuneIconClick", i))));
		}
		// Both observers are registered before the creation notice is posted, so they are in place
		// for any replies it triggers.
		Msger.AddObserver(this, "GemWashListHideEvent");
		NotificationCenter.DefaultCenter().AddObserver(this, "On_HxGemWashInit");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone", "c_gemWash");
	}
	
	public virtual void Start()
	{
		AddEvent();
	}
	
	/// <summary>
	/// This is a plain public method and not one of Unity's callbacks, so a caller must invoke it
	/// to release an open gem list.
	/// </summary>
	public virtual void Destroy()
	{
		if (null != c_list)
		{
			c_list.Destroy();
		}
	}
	
	public virtual void on_click(MVCPassObject _v)
	{
		if ("CloseBtnClick" == _v.name)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "show_hide_maincore", true);
			NotificationCenter.DefaultCenter().PostNotification(this, "SwitchState", WIN_ID.Main);
		}
		else if ("AddClick" == _v.name)
		{
			// The add button and the gem icon send the same "WashAdd" request, so either one opens
			// gem selection.
			sendMessage(null, "GemPanel", "UIGemPanel", "WashAdd");
		}
		else if ("IconClick" == _v.name)
		{
			sendMessage(null, "GemPanel", "UIGemPanel", "WashAdd");
		}
		else if ("CloseTipsClick" == _v.name)
		{
			Viewer.InstructionPanel.active = false;
		}
		else if ("InstructionClick" == _v.name)
		{
			if (Viewer.InstructionPanel.active)
			{
				Viewer.InstructionPanel.active = false;
			}
			else
			{
				Viewer.InstructionPanel.active = true;
			}
		}
		else if ("WashBtnClick" == _v.name)
		{
			// The current state of the gold toggle goes out as the event parameter of the wash
			// request.
			sendMessage(Viewer.UseGoldToggle.value, "GemSuccinct", "UIGemSuccinct", "Succinct");
		}
		else if ("BagClick" == _v.name)
		{
			sendMessage("Gem", "Menu", "UIMenuBagFrame", "Show");
		}
	}
	
	/// <summary>
	/// This recovers the slot by rebuilding each candidate name; the icon at slot 2 sends Index 3.
	/// It also resizes the node background, unlike the toggle handler below.
	/// </summary>
	private void on_RuneIconClick(MVCPassObject _v)
	{
		DynamicObject dynamicObject = new DynamicObject();
		for (int i = 0; i < 6; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.op_Addition("RuneIconClick", i) == _v.name)
			{
				Reflect.setField(dynamicObject, "Index", i + 1);
				sendMessage(dynamicObject, "GemSuccinct", "UIGemSuccinct", "SelectFu");
				playAnimation(i + 1);
				break;
			}
		}
	}
	
	private void on_runeTogglesClick(MVCPassObject _v)
	{
		DynamicObject dynamicObject = new DynamicObject();
		for (int i = 0; i < 6; i++)
		{
			if (Boo.Lang.Runtime.RuntimeServices.op_Addition("RuneTogglesClick", i) == _v.name)
			{
				Reflect.setField(dynamicObject, "Index", i + 1);
				sendMessage(dynamicObject, "GemSuccinct", "UIGemSuccinct", "SelectFu");
				break;
			}
		}
	}
	
	private void GemWashListHideEvent(Notification e)
	{
		if (null != c_list)
		{
			c_list.Destroy();
			c_list = null;
		}
	}
	
	/// <summary>
	/// The reply's EventThingsName chooses the refresh. "ValueInit" and "SelectFu" both redraw the
	/// whole panel, "GemWashAddList" fills the list, and "SelectGem" shows one chosen gem. Any
	/// other name is ignored.
	/// </summary>
	private void On_HxGemWashInit(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "ValueInit"))
		{
			StartCoroutine(gemWashInit(Reflect.field(e.data, "EventParam")));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "SelectFu"))
		{
			StartCoroutine(gemWashInit(Reflect.field(e.data, "EventParam")));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "GemWashAddList"))
		{
			gemWashListInit(Reflect.field(e.data, "EventParam"));
		}
		else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "SelectGem"))
		{
			selectGemInit(Reflect.field(e.data, "EventParam"));
		}
	}
	
	/// <summary>
	/// This swaps the add placeholder for the chosen gem's icon. Each field is joined to an empty
	/// string to make it text, and the gem's Index is kept in selectIndex.
	/// </summary>
	private void selectGemInit(object _param)
	{
		Viewer.AddObj.active = false;
		Viewer.IconObj.active = true;
		Viewer.IconSprite.spriteName = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "Map"));
		Viewer.IconButton.normalSprite = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "Map"));
		Viewer.GemBouns.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "Value"));
		Viewer.GemProperty.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "ValueMap"));
		// A fixed color-tagged prefix goes before the Scope value; the same pattern is used for
		// Copper below.
		Viewer.GemWashScope.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("[ffff00]洗炼范围：[ff0000]", Reflect.field(_param, "Scope"));
		Viewer.GemName.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(_param, "Name"));
		Viewer.WashCost.text = Boo.Lang.Runtime.RuntimeServices.op_Addition("[ffff00]消耗金币：[ffffff]", Reflect.field(_param, "Copper"));
		if (Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param, "IsPerfect")))
		{
			Viewer.IsPerfectEffect.active = true;
		}
		else
		{
			Viewer.IsPerfectEffect.active = false;
		}
		selectIndex = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param, "Index"));
	}
	
	/// <summary>
	/// The list is built once with the shared Msger and then reused, so later "GemWashAddList"
	/// replies only call SetInfo on it.
	/// </summary>
	private void gemWashListInit(object _param)
	{
		if (null == c_list)
		{
			c_list = new C_GemWashList();
			c_list.Build(Msger);
		}
		c_list.SetInfo(Reflect.field(_param, "Gems"));
	}
	
	private IEnumerator gemWashInit(object _param)
	{
		object fu = Reflect.field(_param, "Fu");
		Viewer.UseGoldLabel.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("自动使用[ff0000]", Reflect.field(_param, "Gold")), "钻石[ffffff]购买锁定符");
		int SelectFuIndex = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param, "SelectFuIndex"));
		int length = HxArray.getLength((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(fu, typeof(Array)));
		object itemInfo = null;
		int value = 0;
		// Slots 1 to 5 are filled, and slot i reads Fu entry i-1. Slots with an Amount of zero or
		// less show their empty marker and a blank count. An Amount of 4 shows "x4".
		for (int i = 1; i < 6; i++)
		{
			itemInfo = HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(fu, typeof(Array)), i - 1);
			Viewer.RuneIcons[i].spriteName = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, Reflect.field(itemInfo, "Map"));
			value = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(itemInfo, "Amount"));
			if (0 < value)
			{
				Viewer.RuneNoneObjs[i].active = false;
				Viewer.RuneNumLabels[i].text = Boo.Lang.Runtime.RuntimeServices.op_Addition("x", value);
			}
			else
			{
				Viewer.RuneNoneObjs[i].active = true;
				Viewer.RuneNumLabels[i].text = string.Empty;
			}
		}
		// SelectFuIndex is 1-based, so index 1 places the selection marker on rune icon 0.
		Viewer.SelectRuneObj.position = Viewer.RuneIconClickEvent[SelectFuIndex - 1].transform.position;
		// Any open gem list is closed before the values are shown.
		GemWashListHideEvent(null);
		bool animation = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param, "Animation"));
		// With animation, a copy of EffectShow is parented to the viewer and both value rows are
		// cleared. The coroutine then waits 0.8 seconds before writing numbers. Without animation,
		// nothing is awaited and only the value row is cleared.
		if (animation)
		{
			var effect = (Transform)UnityEngine.Object.Instantiate(Viewer.EffectShow);
			effect.parent = Viewer.transform;
			Viewer.Animation.active = true;
			cleanMultipNum(true);
			yield return new WaitForSeconds(0.8f);
		}
		else
		{
			cleanMultipNum(false);
		}
		object listNumData = Reflect.field(_param, "Values");
		int listNum = default(int);
		for (int i = 0; i < 6; i++)
		{
			// Values below 10 get a leading zero, so 7 becomes "07" and 12 stays "12".
			listNum = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)Boo.Lang.Runtime.RuntimeServices.Coerce(listNumData, typeof(Array)), i));
			if (listNum < 10)
			{
				Viewer.AnimationNums[i].text = Boo.Lang.Runtime.RuntimeServices.op_Addition("0", listNum);
			}
			else
			{
				Viewer.AnimationNums[i].text = listNum.ToString();
			}
			// The multiplier row is blanked when SelectFuIndex is 1. Otherwise the slots before
			// SelectFuIndex show "×" and the index, but only when animating. For example,
			// SelectFuIndex 3 with animation gives "×3" in slots 0 to 2 and blanks slots 3 to 5.
			// Without animation, slots 0 to 2 keep their earlier text.
			if (1 == SelectFuIndex)
			{
				Viewer.AnimationNum2s[i].text = string.Empty;
			}
			else if (i < SelectFuIndex)
			{
				if (animation)
				{
					Viewer.AnimationNum2s[i].text = Boo.Lang.Runtime.RuntimeServices.op_Addition("×", SelectFuIndex);
				}
			}
			else
			{
				Viewer.AnimationNum2s[i].text = string.Empty;
			}
		}
		// The animation object is hidden even when it was never shown.
		Viewer.Animation.active = false;
	}
	
	/// <summary>
	/// clearMultipliers decides whether the multiplier row is cleared too; the value row is always cleared.
	/// </summary>
	private void cleanMultipNum(bool clearMultipliers)
	{
		for (int i = 0; i < 6; i++)
		{
			Viewer.AnimationNums[i].text = string.Empty;
			if (clearMultipliers)
			{
				Viewer.AnimationNum2s[i].text = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// Both background sprites are first set to 106 per node, so 3 gives 318. The value 1 then
	/// resets them to 0. Values 2 through 6 play the up and down show clips, and any other value
	/// keeps the width without playing a clip.
	/// </summary>
	private void playAnimation(int _num)
	{
		Viewer.NodeBgtopSprite.width = (Viewer.NodeBgButSprite.width = (106 * _num));
		switch (_num)
		{
		case 1:
			{
				Viewer.NodeBgtopSprite.width = (Viewer.NodeBgButSprite.width = 0);
				break;
			}
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		{
			Viewer.NodeBgtop.animation.Play("GemWashAnimationUpShow");
			Viewer.NodeBgBut.animation.Play("GemWashAnimationDownShow");
			break;
		}
		}
	}
	
	/// <summary>
	/// Wraps a request in the event shape used on "main_on_event": the type is always "click", with
	/// the target node, the sender and the action name, plus an optional parameter that may be
	/// null.
	/// </summary>
	private void sendMessage(object _param, string _node, string _from, string _thingsName)
	{
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", _node);
		Reflect.setField(dynamicObject, "EventFrom", _from);
		Reflect.setField(dynamicObject, "EventThingsName", _thingsName);
		Reflect.setField(dynamicObject, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
