// Replacement for the UnityScript/Boo runtime helpers that compiled UnityScript calls
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array, UnityRuntimeServices, Extensions),
// with the coercions between Haxe arrays/objects and UnityScript arrays that the files make.
using System;
using System.Collections;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType == typeof(string)) return haxe.lang.Runtime.toString(value);
			if (toType == typeof(UnityScript.Lang.Array) && value is IEnumerable items) return new UnityScript.Lang.Array(items);
			if (toType == typeof(global::Array) && value is IEnumerable list)
			{
				var array = new global::Array<object>();
				foreach (object item in list) array.push(item);
				return array;
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			throw new InvalidCastException("Cannot coerce " + value.GetType().Name + " to " + toType.Name);
		}

		static bool IsNumber(object o) { return o is int || o is double || o is float || o is long || o is short || o is byte; }

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			if (value is string s) return s.Length > 0;
			return true;
		}

		public static bool UnboxBoolean(object value) { return Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
		public static double UnboxDouble(object value) { return Convert.ToDouble(value, CultureInfo.InvariantCulture); }
		public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }
		public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

		static string Text(object o) { return o is string s ? s : haxe.lang.Runtime.toString(o) ?? ""; }

		public static string op_Addition(string lhs, object rhs) { return lhs + Text(rhs); }
		public static string op_Addition(object lhs, string rhs) { return Text(lhs) + rhs; }
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	public class Array : ArrayList
	{
		public Array() { }

		public Array(IEnumerable items)
		{
			foreach (object item in items) Add(item);
		}

		/// <summary>
		/// This stub's length can only be read, while UnityScript's Array also lets length be set
		/// to resize the array.
		/// </summary>
		public int length => Count;
	}
}

public static class Extensions
{
	public static int get_length(System.Array array) { return array.Length; }
}

public static class UnityRuntimeServices
{
	public static IEnumerator GetEnumerator(object value) { return ((IEnumerable)value).GetEnumerator(); }

	/// <summary>
	/// This stub's Update has an empty body. A value changed inside a for-in loop is never written
	/// back into the list, while UnityScript's runtime stores the new value in the current element
	/// through its updateable enumerator.
	/// </summary>
	public static void Update(IEnumerator enumerator, object value) { }
}
