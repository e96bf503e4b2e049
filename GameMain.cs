using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using haxe.lang;

/// <summary>
/// The start: the one script the scene holds. It builds the UI root, joins the logic controllers
/// to the windows (it is their root: event_out posts each message as "on_" + EventFrom), routes
/// the windows' main_on_event to the controllers, registers their server replies, and opens and
/// closes windows for them.
/// </summary>
public class GameMain : MonoBehaviour
{
	public static GameMain instance;

	public GameObject uiRoot;

	public Dictionary<string, ControlBase> windows = new Dictionary<string, ControlBase>();

	private object creating;

	/// <summary>
	/// The window each WIN_ID opens, by its controller's class name.
	/// </summary>
	public static Dictionary<WIN_ID, string> states = new Dictionary<WIN_ID, string>
	{
		{ (WIN_ID)60, "C_MagicSource" },
		{ (WIN_ID)61, "C_MagicStrength" },
		{ WIN_ID.BLACKSTORE, "M_BlackShipTab" },
		{ WIN_ID.WIN_ID_SENCE_DIALOG, "M_Dialogue" },
	};

	/// <summary>
	/// The window open over the main screen, by its controller's class name.
	/// </summary>
	public string state;

	public void Start()
	{
		instance = this;
		uiRoot = new GameObject("UIRoot");
		uiRoot.tag = "UIRoot";
		uiRoot.AddComponent<UIRoot>();
		HxGuessActivity guess = HxGuessActivity.instance();
		HxPointHero pointHero = HxPointHero.instance();
		guess.root = pointHero.root = HxOpenActivity.instance().root = HxMainMenu.instance().root = HxActivity.instance().root = this;
		HxMessageManager server = HxMessageManager.instance();
		server.addHandler(HxMessageCode.U_INIT_GUESS_NEW, guess.DinitGuessAcivity);
		server.addHandler(HxMessageCode.U_GUESS, guess.D_Guess);
		server.addHandler(HxMessageCode.POINTHERO_INIT, pointHero.DinitPointHero);
		server.addHandler(HxMessageCode.POINTHERO_START, pointHero.DstartPointHero);
		server.addHandler(HxMessageCode.POINTHERO_CHANGE, pointHero.DchangePointHero);
		server.addHandler(HxMessageCode.POINTHERO_REWARD, pointHero.DreceiveReward);
		HxDataManager.instance().loadFinished = pointHero.DataReady;
		guess.init();
		guess.initGuessAcivity(default(Null<bool>));
		pointHero.init();
		pointHero.initPointHero(true);
		HxOpenActivity.instance().init();
		NotificationCenter center = NotificationCenter.DefaultCenter();
		center.AddObserver(this, "main_on_event");
		center.AddObserver(this, "CreatePerfabDone");
		center.AddObserver(this, "on_HxAnswer");
		center.AddObserver(this, "SwitchState");
		center.AddObserver(this, "DestroyNormalControl");
		center.AddObserver(this, "show_hide_maincore");
		Open("C_MainSceneTopInfo");
	}

	public void Update()
	{
		NotificationCenter.DefaultCenter().PostPending();
	}

	public void event_out(object msg)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "on_" + Reflect.field(msg, "EventFrom"), msg);
		NotificationCenter.DefaultCenter().PostNotification(this, "on_event_out", msg);
	}

	private void main_on_event(Notification e)
	{
		HxMainMenu.instance().event_in(e.data);
		HxGuessActivity.instance().event_in(e.data);
		HxPointHero.instance().event_in(e.data);
		HxOpenActivity.instance().event_in(e.data);
	}

	/// <summary>
	/// Builds the window of the controller class named, on a messenger of its own; a window that
	/// has only a model (M_) is built from its model and the view its Viewer field names.
	/// </summary>
	public ControlBase Open(string _controller)
	{
		Type type = Type.GetType(_controller, true);
		ControlBase control = typeof(ControlBase).IsAssignableFrom(type) ? (ControlBase)Activator.CreateInstance(type) : new ControlBase();
		if (control.GetType() == typeof(ControlBase))
		{
			FieldInfo viewer = type.GetField("Viewer") ?? throw new ArgumentException(_controller + " is not a window");
			control.name = _controller;
			control.viewer = control.BuildView(viewer.FieldType.Name, 5);
			control.modeler = control.BuildModel(_controller);
			Component model = control.modeler.GetComponent(type);
			viewer.SetValue(model, control.viewer.GetComponent(viewer.FieldType));
			FieldInfo msger = type.GetField("Msger");
			if (msger != null)
			{
				msger.SetValue(model, control.BuildMsger(null));
			}
			MethodInfo init = type.GetMethod("init", Type.EmptyTypes) ?? type.GetMethod("Init", Type.EmptyTypes);
			if (init != null)
			{
				init.Invoke(model, null);
			}
		}
		else
		{
			control.Build(null);
		}
		if (control.viewer == null && control.GetType().GetMethod("Build", new[] { typeof(NotificationCenter), typeof(GameObject), typeof(Transform) }).DeclaringType != typeof(ControlBase))
		{
			// An item window is built into a copy of its prefab, as the window holding it does.
			control.Build(new NotificationCenter(), control.BuildView("V" + _controller.Substring(1), 0), uiRoot.transform);
		}
		windows[_controller] = control;
		return control;
	}

	/// <summary>
	/// HxCreate: opens the window WinId for Own, whose UICreated runs once the window is done.
	/// </summary>
	public void Create(object param)
	{
		creating = Reflect.field(param, "Own");
		double winId = Runtime.toDouble(Reflect.field(param, "WinId"));
		if (winId == HxWinIds.WIN_PointHero)
		{
			Open("M_Divine");
		}
		else if (winId == HxWinIds.WIN_ServicePacks)
		{
			Open("C_OpenActivityContent");
		}
	}

	/// <summary>
	/// Closes the window open over the main screen and opens the one of the WIN_ID posted (none,
	/// for the main screen, for the window just closed and for a window this client does not hold).
	/// </summary>
	private void SwitchState(Notification e)
	{
		string next;
		states.TryGetValue((WIN_ID)e.data, out next);
		string open = state;
		if (open != null)
		{
			Close(open);
		}
		if (next != null && next != open)
		{
			Open(next);
			state = next;
			Und3WindowId.WIN_id = (int)e.data;
		}
	}

	private void show_hide_maincore(Notification e)
	{
		windows["C_MainSceneTopInfo"].SetViewerActive((bool)e.data);
	}

	private void DestroyNormalControl(Notification e)
	{
		string window;
		if (states.TryGetValue((WIN_ID)e.data, out window))
		{
			Close(window);
		}
	}

	private void Close(string _controller)
	{
		ControlBase control;
		if (windows.TryGetValue(_controller, out control))
		{
			if (control.GetType() == typeof(ControlBase))
			{
				control.modeler.SendMessage("Destroy", null);
				control.modeler.SendMessage("ChildDestroy", null);
			}
			control.Destroy();
			windows.Remove(_controller);
			if (_controller == state)
			{
				state = null;
				Und3WindowId.WIN_id = 0;
			}
		}
	}

	private void CreatePerfabDone(Notification e)
	{
		object own = creating;
		creating = null;
		if (own != null)
		{
			Runtime.callField(own, "UICreated", 944129524, new Array<object>(new object[] { null }));
		}
	}

	/// <summary>
	/// The quiz window: built on the quiz's Init, shown and hidden by Show and Hide; its own hide
	/// event goes back to the quiz.
	/// </summary>
	private void on_HxAnswer(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		ControlBase quiz;
		windows.TryGetValue("C_IQChallenge", out quiz);
		if (Runtime.eq(thingsName, "Init"))
		{
			if (quiz == null)
			{
				quiz = Open("C_IQChallenge");
				quiz.msger.AddObserver(this, "IQChallengeHideEvent");
			}
			((C_IQChallenge)quiz).SetInfo(Reflect.field(e.data, "EventParam"));
		}
		else if (quiz != null)
		{
			quiz.SetViewerActive(Runtime.eq(thingsName, "Show"));
		}
	}

	private void IQChallengeHideEvent(Notification e)
	{
		DynamicObject hide = new DynamicObject();
		Reflect.setField(hide, "EventType", "click");
		Reflect.setField(hide, "EventNode", "Answer");
		Reflect.setField(hide, "EventFrom", "UIAnswer");
		Reflect.setField(hide, "EventThingsName", "Hide");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", hide);
	}
}
