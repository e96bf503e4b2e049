using System;
using haxe.lang;

/// <summary>
/// Ids of the windows the logic asks HxCreate to open.
/// </summary>
public class HxWinIds : HxObject
{
	public static double WIN_Answer = 1;

	public static double WIN_PointHero = 72;

	public static double WIN_ServicePacks = 3;
}
