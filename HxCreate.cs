using System;
using haxe.lang;

/// <summary>
/// Asks for a window: param holds Own, the controller whose UICreated runs once the window is
/// built, and WinId, the window to open.
/// </summary>
public class HxCreate : HxObject
{
	public static void Create(object param, Null<bool> isCreate)
	{
		GameMain.instance.Create(param);
	}
}
