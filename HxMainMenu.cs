using System;
using haxe.lang;

/// <summary>
/// The main menu's logic: routes the menu's clicks to the features this client holds and tells
/// the menu which buttons flash.
/// </summary>
public class HxMainMenu : HxObject
{
	public static HxMainMenu m_instance;

	public object root;

	public bool cameraOpen = true;

	public static HxMainMenu instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxMainMenu();
		}
		return m_instance;
	}

	/// <summary>
	/// Whether a system's menu entry ("name,level") is open; every entry of this client is.
	/// </summary>
	public static bool CheckOpen(string system, Null<bool> showTips, Null<int> level)
	{
		return true;
	}

	public virtual void MenuButtonFlash(int winId, bool flash)
	{
		DynamicObject param = new DynamicObject();
		Reflect.setField(param, "WinId", winId);
		Reflect.setField(param, "Flash", flash);
		this.menuOut("HxGameMenuFlash", "Flash", param);
	}

	public virtual void ActivityCommon(int activity)
	{
		this.menuOut("HxGameMenuAccept", "ActivityCommon", activity);
	}

	public virtual void cameraCloseOrOpen(string camera)
	{
		this.cameraOpen = !this.cameraOpen;
	}

	public virtual void event_in(object _v)
	{
		if (Runtime.eq(Reflect.field(_v, "EventNode"), "Menu") && Runtime.eq(Reflect.field(_v, "EventThingsName"), "Show"))
		{
			object from = Reflect.field(_v, "EventFrom");
			if (Runtime.eq(from, "UIPointHero"))
			{
				HxPointHero.instance().initPointHero(false);
			}
			else if (Runtime.eq(from, "UIAnswer"))
			{
				HxGuessActivity.instance().OpenGuess();
			}
			else if (Runtime.eq(from, "UIMenuServicePacks"))
			{
				HxOpenActivity.instance().MenuOpen();
			}
		}
	}

	private void menuOut(string from, string thingsName, object param)
	{
		DynamicObject msg = new DynamicObject();
		Reflect.setField(msg, "EventFrom", from);
		Reflect.setField(msg, "EventNode", "Menu");
		Reflect.setField(msg, "EventType", "click");
		Reflect.setField(msg, "EventParam", param);
		Reflect.setField(msg, "EventThingsName", thingsName);
		Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[] { msg }));
	}
}
