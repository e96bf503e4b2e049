// Replacement for the Haxe C# runtime (haxe.lang): the members the generated code calls.
// Field hashes: h = h * 223 + char over the name in 32-bit arithmetic, masked to 31 bits
// (derived from, and checked against, every name/number pair in the generated files).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace haxe.lang
{
	public class EmptyObject
	{
		public static readonly EmptyObject EMPTY = new EmptyObject();
	}

	public class HxObject
	{
		public virtual object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			if (throwErrors) throw new MissingFieldException(GetType().Name, field);
			return null;
		}

		public virtual double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			return Runtime.toDouble(__hx_getField(field, hash, throwErrors, false, handleProperties));
		}

		public virtual object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			throw new MissingFieldException(GetType().Name, field);
		}

		public virtual double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			__hx_setField(field, hash, value, handleProperties);
			return value;
		}

		public virtual object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			object f = __hx_getField(field, hash, true, false, false);
			if (f is Closure c) return c.__hx_invokeField(null, 0, dynargs);
			throw new MissingMethodException(GetType().Name, field);
		}

		public virtual void __hx_getFields(global::Array<object> baseArr) { }
	}

	/// <summary>An anonymous Haxe object: fields by hash; names are known once any caller used them.</summary>
	public class DynamicObject : HxObject
	{
		public readonly Dictionary<int, object> fields = new Dictionary<int, object>();
		public readonly List<int> order = new List<int>();

		public DynamicObject() { }

		public DynamicObject(global::Array<int> hashes, global::Array<object> values, global::Array<int> fhashes, global::Array<double> fvalues)
		{
			for (int i = 0; i < hashes.length; i++) Set(hashes[i], values[i]);
			for (int i = 0; i < fhashes.length; i++) Set(fhashes[i], fvalues[i]);
		}

		public void Set(int hash, object value)
		{
			if (!fields.ContainsKey(hash)) order.Add(hash);
			fields[hash] = value;
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			return fields.TryGetValue(hash, out object v) ? v : null;
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			Set(hash, value);
			return value;
		}

		public override void __hx_getFields(global::Array<object> baseArr)
		{
			foreach (int h in order) baseArr.push(Runtime.nameOf(h));
		}

		public override string ToString()
		{
			var parts = new List<string>();
			foreach (int h in order) parts.Add(Runtime.nameOf(h) + ": " + Runtime.toString(fields[h]));
			return "{" + string.Join(", ", parts) + "}";
		}
	}

	/// <summary>A method of an object, read as a value.</summary>
	public class Closure : HxObject
	{
		public readonly object obj;
		public readonly string field;
		public readonly int hash;

		public Closure(object obj, string field, int hash)
		{
			this.obj = obj;
			this.field = field;
			this.hash = hash;
		}

		public override object __hx_invokeField(string f, int h, global::Array dynargs)
		{
			return Runtime.callField(obj, field, hash, dynargs);
		}
	}

	public struct Null<T>
	{
		public readonly T value;
		public readonly bool hasValue;

		public Null(T v, bool hasValue)
		{
			value = v;
			this.hasValue = hasValue;
		}

		public static Null<D> ofDynamic<D>(object obj)
		{
			if (obj == null) return default(Null<D>);
			if (typeof(D) == typeof(int)) return new Null<D>((D)(object)Runtime.toInt(obj), true);
			if (typeof(D) == typeof(double)) return new Null<D>((D)(object)Runtime.toDouble(obj), true);
			return new Null<D>((D)obj, true);
		}
	}

	public static class Runtime
	{
		static readonly Dictionary<int, string> names = new Dictionary<int, string>();

		public static int hash(string name)
		{
			int h = 0;
			unchecked
			{
				foreach (char c in name) h = h * 223 + c;
			}
			int r = h & 0x7FFFFFFF;
			lock (names) names[r] = name;
			return r;
		}

		/// <summary>The hash the caller passed, with its field name kept for printing.</summary>
		static int learn(string name, int hash)
		{
			lock (names) names[hash] = name;
			return hash;
		}

		public static string nameOf(int hash)
		{
			lock (names) return names.TryGetValue(hash, out string n) ? n : "#" + hash;
		}

		public static object getField(object obj, string field, int fieldHash, bool throwErrors)
		{
			if (obj == null)
			{
				if (throwErrors) throw new NullReferenceException("Cannot access field " + field + " of null");
				return null;
			}
			if (obj is HxObject hx) return hx.__hx_getField(field, learn(field, fieldHash), throwErrors, false, false);
			if (obj is string s && field == "length") return s.Length;
			var t = obj.GetType();
			var f = t.GetField(field);
			if (f != null) return f.GetValue(obj);
			var p = t.GetProperty(field);
			if (p != null) return p.GetValue(obj);
			if (throwErrors) throw new MissingFieldException(t.Name, field);
			return null;
		}

		public static double getField_f(object obj, string field, int fieldHash, bool throwErrors)
		{
			if (obj is HxObject hx) return hx.__hx_getField_f(field, learn(field, fieldHash), throwErrors, false);
			return toDouble(getField(obj, field, fieldHash, throwErrors));
		}

		public static object setField(object obj, string field, int fieldHash, object value)
		{
			if (obj is HxObject hx) return hx.__hx_setField(field, learn(field, fieldHash), value, false);
			var t = obj.GetType();
			var f = t.GetField(field);
			if (f != null) f.SetValue(obj, value);
			else t.GetProperty(field).SetValue(obj, value);
			return value;
		}

		public static object callField(object obj, string field, int fieldHash, global::Array args)
		{
			if (obj is DynamicObject d && d.fields.TryGetValue(learn(field, fieldHash), out object fn)) return callFunction(fn, args);
			if (obj is HxObject hx) return hx.__hx_invokeField(field, fieldHash, args);
			var m = obj.GetType().GetMethod(field);
			if (m == null) throw new MissingMethodException(obj.GetType().Name, field);
			var ps = m.GetParameters();
			var call = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++) call[i] = args != null && i < args.length ? args[i] : null;
			return m.Invoke(obj, call);
		}

		static object callFunction(object fn, global::Array args)
		{
			if (fn is Closure c) return c.__hx_invokeField(null, 0, args);
			if (fn is Delegate del) return del.DynamicInvoke(args.ToObjects());
			throw new InvalidCastException("Not a function");
		}

		static bool isNumber(object o)
		{
			return o is int || o is double || o is float || o is long || o is short || o is byte || o is uint;
		}

		public static bool eq(object v1, object v2)
		{
			if (ReferenceEquals(v1, v2)) return true;
			if (v1 == null || v2 == null) return false;
			if (isNumber(v1) && isNumber(v2)) return Convert.ToDouble(v1) == Convert.ToDouble(v2);
			if (v1 is string s1 && v2 is string s2) return s1 == s2;
			if (v1 is bool b1 && v2 is bool b2) return b1 == b2;
			return v1.Equals(v2) && v1.GetType().IsValueType;
		}

		public static int compare(object v1, object v2)
		{
			if (v1 is string s1 && v2 is string s2) return string.CompareOrdinal(s1, s2);
			return toDouble(v1).CompareTo(toDouble(v2));
		}

		public static string concat(string s1, string s2)
		{
			return (s1 ?? "null") + (s2 ?? "null");
		}

		public static string toString(object obj)
		{
			if (obj == null) return null;
			if (obj is bool b) return b ? "true" : "false";
			if (obj is double d) return d.ToString(CultureInfo.InvariantCulture);
			if (obj is float f) return ((double)f).ToString(CultureInfo.InvariantCulture);
			return obj.ToString();
		}

		public static int toInt(object obj)
		{
			if (obj == null) return 0;
			if (obj is int i) return i;
			if (obj is string s) return int.Parse(s, CultureInfo.InvariantCulture);
			return (int)Convert.ToDouble(obj, CultureInfo.InvariantCulture);
		}

		public static double toDouble(object obj)
		{
			if (obj == null) return 0.0;
			return Convert.ToDouble(obj, CultureInfo.InvariantCulture);
		}
	}
}
