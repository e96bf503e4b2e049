/*
 * Shows one chapter tile: its name, a 1-based number, up to five stars, and a look that depends on
 * the pass state. SetInfo stores the chapter id and state, which on_click later uses to decide
 * what a click does. init must be called to wire the enter button, because there is no Start
 * method here.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

[Serializable()]
public class M_GhostCheapter : MonoBehaviour
{
	public V_GhostCheapter Viewer;
	public NotificationCenter Msger;
	private string lightStar;
	private string darkStar;
	private string cheapterId;
	private string passState;
	
	/// <summary>
	/// These are the sprite names for lit and unlit stars.
	/// </summary>
	public M_GhostCheapter()
	{
		lightStar = "b_0002_bigstar";
		darkStar = "b_0001_bigstar2";
	}
	
	public virtual void init()
	{
		Viewer.enterCheapter.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "EnterCheapter")));
	}
	
	public virtual void SetInfo(object _param)
	{
		string name = (string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_param, "name"), typeof(string));
		int index = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param, "Index"));
		cheapterId = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_param, "passId"), typeof(string)));
		passState = ((string)Boo.Lang.Runtime.RuntimeServices.Coerce(Reflect.field(_param, "state"), typeof(string)));
		int maxStarLv = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param, "maxStarLv"));
		Viewer.cheapterName.text = name;
		// The 0-based Index is shown 1-based, so 0 displays "1".
		Viewer.cheapterNum.text = Boo.Lang.Runtime.RuntimeServices.op_Addition((index + 1), string.Empty);
		setStar(maxStarLv);
		setStatus(passState);
		setShine(passState);
	}
	
	/// <summary>
	/// The first _num of the five stars are lit. For example, 3 gives three lit and two dark stars.
	/// Values of 5 or more light all of them, and 0 or less lights none.
	/// </summary>
	private void setStar(int _num)
	{
		for (int i = 0; i < 5; i++)
		{
			if (i < _num)
			{
				Viewer.starSprite[i].spriteName = lightStar;
			}
			else
			{
				Viewer.starSprite[i].spriteName = darkStar;
			}
		}
	}
	
	/// <summary>
	/// Only "OPEN", "CLOSED" and "PASSED" change the tile. Any other state, such as "INPROGRESS",
	/// leaves the passed marker and tint as they were.
	/// </summary>
	private void setStatus(string _passState)
	{
		if (_passState == "OPEN")
		{
			Viewer.passStatus.gameObject.SetActive(false);
			Viewer.cheapterSprite.color = Color.white;
		}
		if (_passState == "CLOSED")
		{
			Viewer.passStatus.gameObject.SetActive(false);
			Viewer.cheapterSprite.color = Color.blue;
		}
		if (_passState == "PASSED")
		{
			Viewer.passStatus.gameObject.SetActive(true);
			Viewer.cheapterSprite.color = Color.white;
		}
	}
	
	private void setShine(string _passState)
	{
		if (_passState == "INPROGRESS")
		{
			Viewer.shine.SetActive(true);
		}
		else
		{
			Viewer.shine.SetActive(false);
		}
	}

	/// <summary>
	/// "OPEN" and "PASSED" tiles post their chapter id on Msger. "INPROGRESS" tiles ask the main
	/// handler to enter the chapter. Any other state, including "CLOSED", does nothing.
	/// </summary>
	private void on_click(MVCPassObject _v)
	{
		if (passState == "OPEN" || passState == "PASSED")
		{
			Msger.PostNotification(this, "on_cheapter_click", cheapterId);
		}
		if (passState == "INPROGRESS")
		{
			sentMsg();
		}
	}
	
	/// <summary>
	/// Posts an "Enter" request for the stored chapter id in the "main_on_event" shape.
	/// </summary>
	private void sentMsg()
	{
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "Ghostlands");
		Reflect.setField(dynamicObject, "EventFrom", "UIGhostlands");
		Reflect.setField(dynamicObject, "EventParam", cheapterId);
		Reflect.setField(dynamicObject, "EventThingsName", "Enter");
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}
}
