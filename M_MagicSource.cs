/*
 * Drives a panel with four fruit buttons and a close button. Each fruit click highlights that
 * fruit's border, sets the fruit-type label, posts a click event with a number, and moves the
 * Percent slider to that fruit's ratio. The four ratios are filled only by the init notification,
 * and the tip notification fills the level, property and experience labels. All outgoing events go
 * through sendMessage. Viewer must be set before Start, which wires the handlers and then sends
 * the first fruit's event and slider value without its border or label.
 */
using System;
using haxe.lang;
using UnityEngine;

[Serializable]
public class M_MagicSource : MonoBehaviour
{
	public virtual void AddEvent ()
	{
		// Each button gets an NGUI EventDelegate naming on_click and an MVCPassObject carrying the
		// button's name. on_click tells buttons apart only by that name, so these strings must
		// match the comparisons there.
		this.Viewer.CloseBtnClick.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtnClick")));
		this.Viewer.FruitBtn1Click.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "FruitBtn1Click")));
		this.Viewer.FruitBtn2Click.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "FruitBtn2Click")));
		this.Viewer.FruitBtn3Click.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "FruitBtn3Click")));
		this.Viewer.FruitBtn4Click.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "FruitBtn4Click")));
		// These strings match the handler method names below, so renaming one side alone breaks
		// the link.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDanSoul_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDanSoulShowTip");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}
	
	
	public virtual void  Start ()
	{
		this.AddEvent();
		this.sendMessage(2, "DanSoul", "UIDanSoul", "View");
		// attackPercent keeps its default of 0 until on_HxDanSoul_Init has run, so the slider
		// shows 0 if this runs first.
		this.Viewer.Percent.value = this.attackPercent;
	}
	
	private void on_click ( MVCPassObject _v )
	{
		if ("CloseBtnClick" == _v.name)
		{
			NotificationCenter.DefaultCenter().PostNotification(this, "DestroyNormalControl", ((WIN_ID)(60)));
		}
		else if ("FruitBtn1Click" == _v.name)
		{
			// hideBorder clears all four highlights first, so exactly one border shows after any
			// fruit click.
			this.hideBorder();
			this.Viewer.SelectedBorder1.active = true;
			this.Viewer.FruitType.text = "攻击树果";
			// Fruit 1 sends 2, fruit 2 sends 3, fruit 3 sends 1 and fruit 4 sends 4 as EventParam,
			// and the slider then reads the ratio paired with that button.
			this.sendMessage(2, "DanSoul", "UIDanSoul", "View");
			this.Viewer.Percent.value = this.attackPercent;
		}
		else if ("FruitBtn2Click" == _v.name)
		{
			this.hideBorder();
			this.Viewer.SelectedBorder2.active = true;
			this.Viewer.FruitType.text = "防御树果";
			this.sendMessage(3, "DanSoul", "UIDanSoul", "View");
			this.Viewer.Percent.value = this.defensePercent;
		}
		else if ("FruitBtn3Click" == _v.name)
		{
			this.hideBorder();
			this.Viewer.SelectedBorder3.active = true;
			this.Viewer.FruitType.text = "生命树果";
			this.sendMessage(1, "DanSoul", "UIDanSoul", "View");
			this.Viewer.Percent.value = this.lifePercent;
		}
		else
		{
			if ("FruitBtn4Click" != _v.name)
			{
				return;
			}
			this.hideBorder();
			this.Viewer.SelectedBorder4.active = true;
			this.Viewer.FruitType.text = "速度树果";
			this.sendMessage(4, "DanSoul", "UIDanSoul", "View");
			this.Viewer.Percent.value = this.speedPercent;
		}
	}
	
	private void hideBorder ()
	{
		this.Viewer.SelectedBorder1.active = false;
		this.Viewer.SelectedBorder2.active = false;
		this.Viewer.SelectedBorder3.active = false;
		this.Viewer.SelectedBorder4.active = false;
	}
	
	private void on_HxDanSoul_Init ( Notification e )
	{
		object EventParam = Reflect.field(e.data, "EventParam");
		// Each field is turned to text and parsed back below, so a null field throws on ToString
		// and non-numeric text makes float.Parse throw.
		string lifeCurExp = ((object)Reflect.field(EventParam, "QixueCurExp")).ToString();
		string lifeMaxExp = ((object)Reflect.field(EventParam, "QixueMaxExp")).ToString();
		string speedCurExp = ((object)Reflect.field(EventParam, "SpdCurExp")).ToString();
		string speedMaxExp = ((object)Reflect.field(EventParam, "SpdMaxExp")).ToString();
		string defenseCurExp = ((object)Reflect.field(EventParam, "DefCurExp")).ToString();
		string defenseMaxExp = ((object)Reflect.field(EventParam, "DefMaxExp")).ToString();
		string attackCurExp = ((object)Reflect.field(EventParam, "AttCurExp")).ToString();
		string attackMaxExp = ((object)Reflect.field(EventParam, "AttMaxExp")).ToString();
		// For example, current 30 and maximum 120 give 0.25. A maximum of 0 gives Infinity, or NaN
		// when current is also 0, because float division does not throw.
		this.lifePercent = float.Parse(lifeCurExp) / float.Parse(lifeMaxExp);
		this.speedPercent = float.Parse(speedCurExp) / float.Parse(speedMaxExp);
		this.defensePercent = float.Parse(defenseCurExp) / float.Parse(defenseMaxExp);
		this.attackPercent = float.Parse(attackCurExp) / float.Parse(attackMaxExp);
	}
	
	private void on_HxDanSoulShowTip ( Notification e )
	{
		object EventParam = Reflect.field(e.data, "EventParam");
		UILabel currentLevel = this.Viewer.CurrentLevel;
		object levelValue = Reflect.field(EventParam, "CurrentLevel");
		// Strings are used as they are, while any other value is passed through Coerce to String
		// before the cast; the same pattern repeats for each label below.
		if (!((levelValue is String)))
		{
			levelValue = Boo.Lang.Runtime.RuntimeServices.Coerce(levelValue, typeof(String));
		}
		currentLevel.text = ((String)(levelValue));
		UILabel currentProperty = this.Viewer.CurrentProperty;
		object levelPropertyValue = Reflect.field(EventParam, "CurrentLevelProperty");
		if (!((levelPropertyValue is String)))
		{
			levelPropertyValue = Boo.Lang.Runtime.RuntimeServices.Coerce(levelPropertyValue, typeof(String));
		}
		currentProperty.text = ((String)(levelPropertyValue));
		UILabel nextLevel = this.Viewer.NextLevel;
		object nextLevelValue = Reflect.field(EventParam, "NextLevel");
		if (!((nextLevelValue is String)))
		{
			nextLevelValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nextLevelValue, typeof(String));
		}
		nextLevel.text = ((String)(nextLevelValue));
		UILabel nextProperty = this.Viewer.NextProperty;
		object nextPropertyValue = Reflect.field(EventParam, "NextLevelProperty");
		if (!((nextPropertyValue is String)))
		{
			nextPropertyValue = Boo.Lang.Runtime.RuntimeServices.Coerce(nextPropertyValue, typeof(String));
		}
		nextProperty.text = ((String)(nextPropertyValue));
		object expPercentValue = Reflect.field(EventParam, "ExpPercent");
		if (!((expPercentValue is String)))
		{
			expPercentValue = Boo.Lang.Runtime.RuntimeServices.Coerce(expPercentValue, typeof(String));
		}
		this.Viewer.ExpLine.text = ((String)(expPercentValue));
	}
	
	/// <summary>
	/// Wraps node, source, thing name and parameter, with EventType fixed to click, into one object
	/// posted as main_on_event.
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
	
	public M_MagicSource () {}
	public V_MagicSource Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// Ratios for the four fruits, set together in on_HxDanSoul_Init and read on each fruit click.
	/// </summary>
	private float lifePercent;
	private float attackPercent;
	private float speedPercent;
	private float defensePercent;
}
