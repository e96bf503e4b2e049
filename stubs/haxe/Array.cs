// Replacement for the Haxe C# runtime's global Array, Array<T>, Reflect and Std.
using System;
using System.Collections.Generic;
using haxe.lang;

public abstract class Array : HxObject, System.Collections.IEnumerable
{
	public System.Collections.IEnumerator GetEnumerator() { return ToObjects().GetEnumerator(); }

	public abstract int length { get; }
	public object this[int index]
	{
		get { return getAt(index); }
		set { setAt(index, value); }
	}

	protected abstract object getAt(int index);
	protected abstract void setAt(int index, object value);
	public abstract object[] ToObjects();

	public Array<T> cast<T>()
	{
		if (this is Array<T> same) return same;
		var items = new T[length];
		for (int i = 0; i < length; i++) items[i] = (T)this[i];
		return new Array<T>(items);
	}

	public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		if (field == "length") return length;
		return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
	}

	public override object __hx_invokeField(string field, int hash, Array dynargs)
	{
		if (field == "push") return pushObject(dynargs[0]);
		return base.__hx_invokeField(field, hash, dynargs);
	}

	protected abstract int pushObject(object value);

	public override string ToString()
	{
		var parts = new List<string>();
		for (int i = 0; i < length; i++) parts.Add(Runtime.toString(this[i]) ?? "null");
		return "[" + string.Join(",", parts) + "]";
	}
}

public class Array<T> : Array
{
	readonly List<T> items;

	public Array() { items = new List<T>(); }

	public Array(T[] native) { items = new List<T>(native); }

	public override int length => items.Count;

	public new T this[int index]
	{
		get { return index >= 0 && index < items.Count ? items[index] : default(T); }
		set
		{
			while (items.Count <= index) items.Add(default(T));
			items[index] = value;
		}
	}

	public override object[] ToObjects()
	{
		var all = new object[items.Count];
		for (int i = 0; i < all.Length; i++) all[i] = items[i];
		return all;
	}

	protected override object getAt(int index) { return this[index]; }

	protected override void setAt(int index, object value) { this[index] = (T)value; }

	public int push(T x)
	{
		items.Add(x);
		return items.Count;
	}

	protected override int pushObject(object value)
	{
		if (typeof(T) == typeof(int)) value = Runtime.toInt(value);
		else if (typeof(T) == typeof(double)) value = Runtime.toDouble(value);
		return push((T)value);
	}
}

public static class Reflect
{
	public static object field(object o, string field)
	{
		return Runtime.getField(o, field, Runtime.hash(field), false);
	}

	public static bool hasField(object o, string field)
	{
		if (o is DynamicObject d) return d.fields.ContainsKey(Runtime.hash(field));
		return o != null && Runtime.getField(o, field, Runtime.hash(field), false) != null;
	}

	public static void setField(object o, string field, object value)
	{
		Runtime.setField(o, field, Runtime.hash(field), value);
	}
}

public static class Std
{
	static readonly Random rng = new Random();

	public static string @string(object s)
	{
		return Runtime.toString(s) ?? "null";
	}

	public static int random(int x)
	{
		return x <= 0 ? 0 : rng.Next(x);
	}
}
