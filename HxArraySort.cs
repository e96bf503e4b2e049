using System;
using haxe.lang;

public class HxArraySort : HxObject
{
	/// <summary>
	/// Index of the first item whose field has the value (compared as text), or -1.
	/// </summary>
	public static int GetArrayIndex(global::Array arr, string value, string field)
	{
		for (int i = 0; i < arr.length; i++)
		{
			if (Runtime.toString(Reflect.field(arr[i], field)) == value)
			{
				return i;
			}
		}
		return -1;
	}
}
