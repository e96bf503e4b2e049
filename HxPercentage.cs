/*
 * Formats numbers as percentage text: one method scales a fraction by 100 first, the other uses
 * the value as given, and both append a percent sign.
 */
using System;
using System.Text;
using Generic = System.Collections.Generic;
using StringBuilder = System.Text.StringBuilder;
using haxe.lang;

public class HxPercentage : haxe.lang.HxObject
{
	public    HxPercentage()
	{
		global::HxPercentage.__hx_ctor(this);
	}
	
	
	public  HxPercentage(haxe.lang.EmptyObject empty)
	{
	}
	
	
	public static    void __hx_ctor(global::HxPercentage __temp_me263)
	{
	}
	
	/// <summary>
	/// For example 0.5 becomes 50 before the sign is appended.
	/// </summary>
	public static    string decimalToPercentage(double dec)
	{
		return haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("", haxe.lang.Runtime.toString((dec * 100))), "%");
	}
	
	
	/// <summary>
	/// No scaling here, so 50 gives 50 with the sign.
	/// </summary>
	public static    string integerToPercentage(double dec)
	{
		return haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("", haxe.lang.Runtime.toString(dec)), "%");
	}
	
	public static new    object __hx_createEmpty()
	{
		return new global::HxPercentage(haxe.lang.EmptyObject.EMPTY);
	}
	public static new    object __hx_create(Array arr)
	{
		return new global::HxPercentage();
	}
	
}
