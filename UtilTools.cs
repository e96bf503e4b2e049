using System;
using UnityEngine;

/// <summary>
/// Helpers the windows share: quality colours and frames, the player's numbers, bar widths, and
/// the UI height and alliance flags set by the main scene.
/// </summary>
public class UtilTools
{
	public static int manualHeight = 640;

	public static int getBarScaleData(float _current, float _max, int _width)
	{
		return ( _max <= 0 ) ? 0 : (int)(_current * _width / _max);
	}

	public static bool GangLi;

	public static bool GangWei;

	/// <summary>
	/// The frame sprite of an item of this quality (the names the windows use).
	/// </summary>
	public static string GetMapBorderByQuality(string _quality)
	{
		switch (_quality)
		{
			case "Orange": return "t_0003_orange";
			case "Purple": return "t_0006_Purple";
			default: return "t_" + _quality;
		}
	}

	/// <summary>
	/// The label colour code of this quality, in the colours the windows paint names with.
	/// </summary>
	public static string GetLabelColorByQuality(string _quality)
	{
		switch (_quality)
		{
			case "Orange": return "[ffa500]";
			case "Purple": return "[cc00ff]";
			case "Red": return "[ff0000]";
			case "Gold": return "[ebd14b]";
			default: return "[ffffff]";
		}
	}

	public static string GetUserIcon(int _career, string _icon)
	{
		return _icon + "_" + _career;
	}

	public static int GetUserGold()
	{
		return haxe.lang.Runtime.toInt(Reflect.field(HxRoleUser.instance().purse, "gold"));
	}

	public static int GetUserLevel()
	{
		return HxRoleUser.instance().getLevel();
	}
}
