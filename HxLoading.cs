using System;
using haxe.lang;

/// <summary>
/// The loading overlay: shown while any request registered on it waits for its reply.
/// </summary>
public class HxLoading : HxObject
{
	public static string Common = "Common";

	public static int count;

	public static void Register(string kind, Null<bool> show)
	{
		count++;
	}

	public static void Release(string kind, Null<bool> show)
	{
		count = Math.Max(0, count - 1);
	}
}
