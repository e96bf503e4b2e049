using System;
using System.Collections;
using haxe.lang;

/// <summary>
/// Length and items of an array, whether it is a Haxe array or a UnityScript one.
/// </summary>
public class HxArray : HxObject
{
	public static int getLength(object arr)
	{
		return ( arr is global::Array ) ? ((global::Array) arr).length : ((IList) arr).Count;
	}

	public static object getChildByIndex(object arr, int index)
	{
		return ( arr is global::Array ) ? ((global::Array) arr)[index] : ((IList) arr)[index];
	}
}
