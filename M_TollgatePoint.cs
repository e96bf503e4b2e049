/*
 * Drives a level-selection panel. It takes an Init payload from the default NotificationCenter and
 * fills the view with the stage name, pass stars, difficulty tabs and rewards, then spawns one
 * point item per PeopleList entry and keeps their controllers in pointList. Button clicks and
 * difficulty changes go back out as main_on_event messages built by sendMsg. A guide system
 * reaches the panel through getGuidePos and GuideClick, whose type-3 param picks a button by a
 * negative code or a point item by its 1-based position in pointList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M_TollgatePoint : MonoBehaviour
{
	public V_TollgatePoint Viewer;
	public NotificationCenter Msger;
	private Color easyColor = new Color(0f, 1f, 0f);
	/// <summary>
	/// Unity Color takes channels as 0–1 floats, so 209/255 ≈ 0.82 and 238/255 ≈ 0.93.
	/// </summary>
	private Color normalColor = new Color(0f, 209f / 255f, 238f / 255f);
	private Color hardColor = new Color(1f, 0f, 1f);
	/// <summary>
	/// Holds the CurrentDiff string from the last Init payload; on_enter compares button names
	/// against it.
	/// </summary>
	private string currentDiff;
	/// <summary>
	/// Holds one C_TollgatePointItem per spawned point, in PeopleList order; guide params index
	/// into it, and cleanList empties it before each rebuild.
	/// </summary>
	private ArrayList pointList;
	private Vector3 offsetPos = new Vector3(0f, 0f, 0f);

	public virtual void Awake()
	{
		// The guide observers are registered in Awake, while pointList and the Init observer are
		// set up in Start.
		NotificationCenter.DefaultCenter().AddObserver(this, "getGuidePos");
		NotificationCenter.DefaultCenter().AddObserver(this, "GuideClick");
	}

	public virtual void Start()
	{
		pointList = new ArrayList();
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevelsSelect_Init");
		// Posted only after the Init observer is registered, so an Init sent in reply to
		// CreatePerfabDone reaches on_HxGameLevelsSelect_Init.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
		// Each EventDelegate targets a method by name; the MVCPassObject name ("close", "EASY" and
		// so on) is what on_click and on_enter switch on.
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.CloseBtn, "close")));
		Viewer.EsayBtn.onClick.Add(new EventDelegate(this, "on_enter", new MVCPassObject(Viewer.EsayBtn, "EASY")));
		Viewer.NormalBtn.onClick.Add(new EventDelegate(this, "on_enter", new MVCPassObject(Viewer.NormalBtn, "NORMAL")));
		Viewer.HardBtn.onClick.Add(new EventDelegate(this, "on_enter", new MVCPassObject(Viewer.HardBtn, "HARD")));
		Viewer.NextBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.NextBtn, "next")));
	}

	/// <summary>
	/// Being an iterator, nothing here runs until the caller enumerates it, e.g. as a Unity
	/// coroutine; it answers with a setGuidePos notification carrying the world position of the
	/// control to highlight.
	/// </summary>
	private IEnumerator getGuidePos(Notification e)
	{
		var _type = RuntimeServices.UnboxInt32(Reflect.field(e.data, "type"));
		if (_type == 3)
		{
			// param arrives as a string and is parsed; int.Parse throws if it is not a whole
			// number.
			var _param = int.Parse((string)RuntimeServices.Coerce(Reflect.field(e.data, "param"), typeof(string)));
			// Codes -1 and -3 both point at the close button, although GuideClick treats them
			// differently.
			if (_param == -1 || _param == -3)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.CloseBtn.transform.position);
			}
			else if (_param == -2)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.NextBtn.transform.position);
			}
			else if (_param == -4)
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.ItemRewardObj.transform.position);
			}
			else if (_param >= 0)
			{
				// Non-negative params are 1-based: param 1 reads pointList[0].
				var _point = (C_TollgatePointItem)pointList[_param - 1];
				var _model = _point.modeler.GetComponent<M_TollgatePointItem>();
				// The item's button position is read only after the 0.3 s wait.
				yield return new WaitForSeconds(0.3f);
				NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", _model.getBtnPos());
			}
		}
	}

	/// <summary>
	/// Replays the highlighted action with the same codes as getGuidePos: -1 and -2 hide the panel,
	/// -3 hides it with EventParam 1, -4 does nothing, and a 1-based index presses that point
	/// item's Attack.
	/// </summary>
	private void GuideClick(Notification e)
	{
		var _type = RuntimeServices.UnboxInt32(Reflect.field(e.data, "type"));
		if (_type == 3)
		{
			var _param = int.Parse((string)RuntimeServices.Coerce(Reflect.field(e.data, "param"), typeof(string)));
			if (_param == -1)
			{
				sendMsg("Hide", null);
			}
			else if (_param == -2)
			{
				sendMsg("Hide", null);
			}
			else if (_param == -3)
			{
				sendMsg("Hide", 1);
			}
			else if (_param == -4)
			{
				return;
			}
			else if (_param >= 0)
			{
				var _point = (C_TollgatePointItem)pointList[_param - 1];
				var _model = _point.modeler.GetComponent<M_TollgatePointItem>();
				// Calls the item's on_click directly with "Attack", so it posts the same message
				// as tapping its Attack button.
				_model.on_click(new MVCPassObject(this, "Attack"));
			}
		}
	}

	public virtual void RemoveEventListener()
	{
		NotificationCenter.DefaultCenter().RemoveObserver(this, "on_HxGameLevelsSelect_Init");
		NotificationCenter.DefaultCenter().RemoveObserver(this, "getGuidePos");
		NotificationCenter.DefaultCenter().RemoveObserver(this, "GuideClick");
	}

	/// <summary>
	/// "Init" rebuilds the whole panel from EventParam, "ShowNextPanel" only reveals NextPanel, and
	/// any other name is ignored.
	/// </summary>
	public virtual void on_HxGameLevelsSelect_Init(Notification e)
	{
		var _eventThingsName = (string)RuntimeServices.Coerce(Reflect.field(e.data, "EventThingsName"), typeof(string));
		var _data = (haxe.lang.DynamicObject)RuntimeServices.Coerce(
			Reflect.field(e.data, "EventParam"), typeof(haxe.lang.DynamicObject));
		switch (_eventThingsName)
		{
			case "Init":
				initInfo(_data);
				return;
			case "ShowNextPanel":
				Viewer.NextPanel.SetActive(true);
				return;
		}
	}

	private void initInfo(haxe.lang.DynamicObject _data)
	{
		var _diff = RuntimeServices.UnboxInt32(Reflect.field(_data, "Difficult"));
		var _passState = RuntimeServices.UnboxInt32(Reflect.field(_data, "PassState"));
		currentDiff = (string)RuntimeServices.Coerce(Reflect.field(_data, "CurrentDiff"), typeof(string));
		var _selIdx = RuntimeServices.UnboxInt32(Reflect.field(_data, "SelectIndex"));
		Viewer.StageName.text = (string)RuntimeServices.Coerce(Reflect.field(_data, "ScenceName"), typeof(string));
		// Each of the first PassState entries gets its pass marker and the filled star sprite, so
		// PassState must not exceed the PassState and StarState array lengths.
		for (int i = 0; i < _passState; i++)
		{
			Viewer.PassState[i].SetActive(true);
			Viewer.StarState[i].spriteName = "b_0002_bigstar";
		}
		// Only the x of SelectEffect moves, to the selected tab's local x; y and z are kept.
		float _selectX = Viewer.LevelObj[_selIdx].transform.localPosition.x;
		Vector3 _selectPos = Viewer.SelectEffect.localPosition;
		_selectPos.x = _selectX;
		Viewer.SelectEffect.localPosition = _selectPos;
		// Unlocking is cumulative: PassState 1 enables Normal, and 2 or more enables both Normal
		// and Hard; with 0 both are left untouched.
		if (_passState >= 2)
		{
			Viewer.HardText.color = hardColor;
			Viewer.NormalText.color = normalColor;
			Viewer.NormalSprite.color = Color.white;
			Viewer.HardSprite.color = Color.white;
			Viewer.NormalButton.defaultColor = Color.white;
			Viewer.HardButton.defaultColor = Color.white;
			Viewer.NormalButton.enabled = true;
			Viewer.HardButton.enabled = true;
		}
		else if (_passState >= 1)
		{
			Viewer.NormalText.color = normalColor;
			Viewer.NormalSprite.color = Color.white;
			Viewer.NormalButton.defaultColor = Color.white;
			Viewer.NormalButton.enabled = true;
		}
		// With Difficult 2, LevelObj[0] and [1] are shown and StarState[2] is hidden; the second
		// loop runs up to index 2, so three stars are assumed.
		for (int i = 0; i < _diff; i++)
		{
			Viewer.LevelObj[i].SetActive(true);
		}
		for (int i = _diff; i < 3; i++)
		{
			Viewer.StarState[i].gameObject.SetActive(false);
		}
		var _reward = Reflect.field(_data, "TollgateReward");
		// Length 2 means a hero at index 0 and an item at index 1; length 1 means an item only;
		// any other length leaves the reward views as they are.
		var _length = HxArray.getLength((Array)RuntimeServices.Coerce(_reward, typeof(Array)));
		haxe.lang.DynamicObject _item = null;
		string _quality = null;
		if (_length == 2)
		{
			_item = (haxe.lang.DynamicObject)RuntimeServices.Coerce(
				HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_reward, typeof(Array)), 0), typeof(haxe.lang.DynamicObject));
			Viewer.HeroRewardSprite.spriteName =
				(string)RuntimeServices.Coerce(Reflect.field(_item, "headPoint"), typeof(string));
			Viewer.HeroRewardText.text =
				(string)RuntimeServices.Coerce(Reflect.field(_item, "Profession"), typeof(string));
			_quality = Reflect.field(_item, "quality").ToString();
			Viewer.HeroRewardBroder.spriteName =
				UtilTools.GetMapBorderByQuality(_quality);
			// Quality "6" gets its own career sprite and a white background; other qualities keep
			// the defaults.
			if (_quality == "6")
			{
				Viewer.HeroRewardCareer.spriteName = "t_0001_ji_di2";
				Viewer.HeroRewardBg.color = Color.white;
			}

			_item = (haxe.lang.DynamicObject)RuntimeServices.Coerce(
				HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_reward, typeof(Array)), 1), typeof(haxe.lang.DynamicObject));
			_quality = Reflect.field(_item, "quality").ToString();
			Viewer.ItemRewardBroder.spriteName =
				UtilTools.GetMapBorderByQuality(_quality);
			if (_quality == "6")
			{
				Viewer.ItemRewardBg.color = Color.white;
			}

			Viewer.ItemRewardSprite.spriteName =
				(string)RuntimeServices.Coerce(Reflect.field(_item, "goodPoint"), typeof(string));
		}
		else if (_length == 1)
		{
			_item = (haxe.lang.DynamicObject)RuntimeServices.Coerce(
				HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_reward, typeof(Array)), 0), typeof(haxe.lang.DynamicObject));
			Viewer.ItemRewardSprite.spriteName =
				(string)RuntimeServices.Coerce(Reflect.field(_item, "goodPoint"), typeof(string));
			_quality = Reflect.field(_item, "quality").ToString();
			Viewer.ItemRewardBroder.spriteName = UtilTools.GetMapBorderByQuality(_quality);
			if (_quality == "6")
			{
				Viewer.ItemRewardBg.color = Color.white;
			}

			// With no hero reward, the hero slot is hidden and the item slot moves to local x -70.
			Viewer.HeroRewardObj.SetActive(false);
			Vector3 _itemPos = Viewer.ItemRewardObj.transform.localPosition;
			_itemPos.x = -70;
			Viewer.ItemRewardObj.transform.localPosition = _itemPos;
		}

		var _isNew = RuntimeServices.UnboxBoolean(Reflect.field(_data, "IsNew"));
		// The raw PeopleList value is passed on; initPointItem coerces it to an array itself.
		initPointItem(Reflect.field(_data, "PeopleList"), _isNew);
	}

	/// <summary>
	/// Rebuilds the point items from scratch, destroying the old ones first so that repeated Init
	/// calls do not stack copies.
	/// </summary>
	private void initPointItem(object _data, bool _isNew)
	{
		cleanList();
		Viewer.NextPanel.SetActive(false);
		var _length = HxArray.getLength((Array)RuntimeServices.Coerce(_data, typeof(Array)));
		C_TollgatePointItem _point = null;
		M_TollgatePointItem _model = null;
		haxe.lang.DynamicObject _item = null;
		Transform _obj = null;
		for (int i = 0; i < _length; i++)
		{
			_item = (haxe.lang.DynamicObject)RuntimeServices.Coerce(
				HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_data, typeof(Array)), i), typeof(haxe.lang.DynamicObject));
			var _posX = RuntimeServices.UnboxSingle(Reflect.field(_item, "posX"));
			var _rotY = RuntimeServices.UnboxSingle(Reflect.field(_item, "rotY"));
			_obj = ((GameObject)UnityEngine.Object.Instantiate(Viewer.PointItem)).transform;
			_obj.parent = Viewer.PointList;
			// The payload's rotY is used as the local y position, not as a rotation.
			_obj.localPosition = new Vector3(_posX, _rotY, 0);
			_obj.localScale = Vector3.one;
			_point = new C_TollgatePointItem();
			_point.Build(Msger, _obj.gameObject, transform);
			_model = _point.modeler.GetComponent<M_TollgatePointItem>();
			// Each model is filled from its own payload entry, and the controller is then
			// appended, so pointList index i matches PeopleList entry i.
			_model.Init(_item);
			pointList.Add(_point);
		}
		// Only a payload flagged IsNew triggers the scroll toward newly unlocked points.
		if (_isNew)
		{
			Point_Newly(_data);
		}
	}
	
	/// <summary>
	/// Destroys every stored controller, then clears the list so that it keeps no references to
	/// removed items.
	/// </summary>
	private void cleanList()
	{
		C_TollgatePointItem _point;
		for (int i = 0; i < pointList.Count; ++i) 
		{
			_point = pointList[i] as C_TollgatePointItem;
			_point.Destroy();
		}
		pointList.Clear();
	}

	/// <summary>
	/// "close" and "next" both hide the panel with a null EventParam; "nextclose" is accepted but
	/// does nothing.
	/// </summary>
	public virtual void on_click(MVCPassObject e)
	{
		switch (e.name)
		{
			case "close":
				sendMsg("Hide", null);
				break;
			case "next":
				sendMsg("Hide", null);
				break;
			case "nextclose":
				break;
		}
	}

	/// <summary>
	/// Wraps an event name and payload in the message shape these panels share and posts it as
	/// main_on_event, always reporting UIGameLevelsSelect under GameLevels.
	/// </summary>
	private void sendMsg(string _eventName, object _data)
	{
		var _msg = new haxe.lang.DynamicObject();
		Reflect.setField(_msg, "EventType", "click");
		Reflect.setField(_msg, "EventNode", "GameLevels");
		Reflect.setField(_msg, "EventFrom", "UIGameLevelsSelect");
		Reflect.setField(_msg, "EventParam", _data);
		Reflect.setField(_msg, "EventThingsName", _eventName);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _msg);
	}

	public virtual void on_enter(MVCPassObject e)
	{
		// Plain string comparison: pressing the tab equal to currentDiff sends nothing, and any
		// other tab sends SwitchDiff with "EASY", "NORMAL" or "HARD".
		if (e.name != currentDiff)
		{
			sendMsg("SwitchDiff", e.name);
		}
	}

	/// <summary>
	/// Walks PeopleList again and calls Point_Newly_Move for every entry whose IsNewly is truthy.
	/// </summary>
	public virtual void Point_Newly(object _data)
	{
		int i = 0;
		while (i < HxArray.getLength((Array)RuntimeServices.Coerce(_data, typeof(Array))))
		{
			var _item = HxArray.getChildByIndex((Array)RuntimeServices.Coerce(_data, typeof(Array)), i);
			var _isNewly = Reflect.field(_item, "IsNewly");
			if (RuntimeServices.ToBool(_isNewly))
			{
				Point_Newly_Move(_item);
			}
			++i;
		}
	}

	/// <summary>
	/// The offset is half the amount by which PointBg's height exceeds UtilTools.manualHeight: with
	/// height 1000 and manualHeight 640 it is 180, applied as +180 on y for rotY ≤ 0 and -180
	/// otherwise, through SpringPanel at strength 30. Nothing moves when manualHeight is not below
	/// the height.
	/// </summary>
	public virtual void Point_Newly_Move(object _info)
	{
		var _bgHeight = Viewer.PointBg.height;
		var _offset_h = (_bgHeight - UtilTools.manualHeight) / 2;
		if ((Viewer.PointBg.height / 2) == _offset_h)
		{
			return;
		}
		if ((UtilTools.manualHeight < _bgHeight))
		{
			var _rotY = RuntimeServices.UnboxSingle(Reflect.field(_info, "rotY"));
			var _offset = new Vector3(0, _offset_h, 0);
			offsetPos = _offset;
			if (_rotY <= 0)
			{
				SpringPanel.Begin(Viewer.PointBg.gameObject, _offset, 30);
			}
			else
			{
				SpringPanel.Begin(Viewer.PointBg.gameObject, -_offset, 30);
			}
		}
	}
}
