using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: the one script the scene holds. It builds the UI root and opens windows by their
/// controller's class name, as the game's navigation does.
/// </summary>
public class GameMain : MonoBehaviour
{
	public static GameMain instance;

	public GameObject uiRoot;

	public Dictionary<string, ControlBase> windows = new Dictionary<string, ControlBase>();

	public void Start()
	{
		instance = this;
		uiRoot = new GameObject("UIRoot");
		uiRoot.tag = "UIRoot";
		uiRoot.AddComponent<UIRoot>();
	}

	/// <summary>
	/// Builds the window of the controller class named, on a messenger of its own.
	/// </summary>
	public ControlBase Open(string _controller)
	{
		ControlBase control = (ControlBase)Activator.CreateInstance(Type.GetType(_controller, true));
		control.Build(null);
		windows[_controller] = control;
		return control;
	}
}
