// Stand-in for the Unity player loop: the frame driver that the host and tests call (run frames,
// advance simulated time), Invoke timers, coroutines, Instantiate's cloning and Resources.Load's
// blank placeholder prefabs (there are no asset files to read); a blank child that the code asks for
// a component (a template row, an animated node) takes it on, as the prefab it stands for carries it,
// and a copy of a blank child named N carries the script V_N (an effect prefab its own script).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.05f;
		public const int arrayWidgets = 12;
		public static float now;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<float, Action>> pending = new List<KeyValuePair<float, Action>>();
		static readonly Dictionary<Coroutine, object> waits = new Dictionary<Coroutine, object>();
		internal static bool loadingAsset;

		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat;
		}

		public static IList<GameObject> Roots => roots;

		public static void Reset()
		{
			roots.Clear();
			timers.Clear();
			coroutines.Clear();
			pending.Clear();
			waits.Clear();
			now = 0;
		}

		public static void Advance(float seconds)
		{
			float end = now + seconds;
			while (now < end - 1e-4f) Frame();
		}

		/// <summary>
		/// Time moves a fixed 0.05 seconds per frame, unlike Unity's measured frame time; each
		/// frame runs Update on active behaviours, then due Invoke timers, then ready coroutines,
		/// then deferred actions such as Destroy.
		/// </summary>
		public static void Frame()
		{
			now += frameTime;
			foreach (MonoBehaviour mb in Behaviours()) mb.Tick();
			RunTimers();
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.done && Ready(co)) Step(co);
			RunPending();
		}

		internal static void RunPending()
		{
			foreach (var p in pending.ToArray())
			{
				if (p.Key > now + 1e-4f) continue;
				pending.Remove(p);
				p.Value();
			}
		}

		internal static void Later(Action action) { pending.Add(new KeyValuePair<float, Action>(now, action)); }

		internal static void RunTimers()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (t.owner.destroyed) timers.Remove(t);
				if (t.due > now + 1e-4f || !timers.Contains(t)) continue;
				if (t.repeat < 0) timers.Remove(t);
				else t.due += t.repeat > 0 ? t.repeat : frameTime;
				t.owner.Call(t.method);
			}
		}

		static bool Ready(Coroutine co)
		{
			if (!waits.TryGetValue(co, out object wait)) return true;
			if (wait is float at) return at <= now + 1e-4f;
			return wait is Coroutine inner && inner.done;
		}

		internal static void Step(Coroutine co)
		{
			if (co.owner.destroyed || !co.routine.MoveNext())
			{
				co.done = true;
				coroutines.Remove(co);
				waits.Remove(co);
				return;
			}
			if (!coroutines.Contains(co)) coroutines.Add(co);
			object current = co.routine.Current;
			if (current is IEnumerator nested) current = co.owner.StartCoroutine(nested);
			// A WaitForEndOfFrame, a null or any other yielded value resumes on the next frame
			// here, where Unity resumes WaitForEndOfFrame at the end of the same frame.
			if (current is WaitForSeconds w) waits[co] = now + w.seconds;
			else if (current is Coroutine inner && !inner.done) waits[co] = inner;
			else waits.Remove(co);
		}

		static List<MonoBehaviour> Behaviours()
		{
			var all = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray()) Collect(root, all);
			return all;
		}

		static void Collect(GameObject go, List<MonoBehaviour> all)
		{
			if (!go.activeSelf) return;
			foreach (Component c in go.components) if (c is MonoBehaviour mb) all.Add(mb);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, all);
		}

		internal static void WakeTree(GameObject go)
		{
			if (!go.activeSelf || loadingAsset) return;
			foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour mb) mb.Wake();
			foreach (Transform child in go.transform.children.ToArray()) WakeTree(child.gameObject);
		}

		public static Type TypeNamed(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name);
				if (t != null) return t;
			}
			return null;
		}
	}

	static class Cloner
	{
		public static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Shell(source, map);
			foreach (var pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Value is Component c) CopyFields(c, map);
			copy.transform.parent = null;
			copy.name = source.name + "(Clone)";
			if (copy.blank) copy.GetComponent("V_" + source.name);
			Engine.WakeTree(copy);
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject Shell(GameObject source, Dictionary<object, object> map)
		{
			var go = (GameObject)MemberwiseClone(source);
			map[source] = go;
			go.components = new List<Component>();
			foreach (Component c in source.components)
			{
				var cc = (Component)MemberwiseClone(c);
				if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
				map[c] = cc;
				go.components.Add(cc);
			}
			foreach (Transform child in source.transform.children) Shell(child.gameObject, map);
			return go;
		}

		static void CopyFields(object target, Dictionary<object, object> map)
		{
			for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly || !f.FieldType.IsValueType) f.SetValue(target, Copy(f.GetValue(target), map));
		}

		static object Copy(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType || value is Delegate) return value;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Object) return value;
			if (value is System.Array array)
			{
				var a = (System.Array)array.Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(Copy(array.GetValue(i), map), i);
				return a;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var l = (IList)Activator.CreateInstance(value.GetType());
				map[value] = l;
				foreach (object item in list) l.Add(Copy(item, map));
				return l;
			}
			if (value.GetType().IsSerializable && value.GetType().Assembly == typeof(Object).Assembly)
			{
				object o = MemberwiseClone(value);
				map[value] = o;
				CopyFields(o, map);
				return o;
			}
			return value;
		}

		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static object MemberwiseClone(object o) { return memberwise.Invoke(o, null); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			// Any texture path gives a new Texture2D named after the path even when no such asset
			// exists; Unity's Resources.Load gives null for a missing asset.
			if (typeof(Texture).IsAssignableFrom(systemTypeInstance)) return new Texture2D { name = path };
			string name = path.Substring(path.LastIndexOf('/') + 1);
			Type type = Engine.TypeNamed(name);
			if (type == null || !typeof(Component).IsAssignableFrom(type)) return null;
			bool loading = Engine.loadingAsset;
			Engine.loadingAsset = true;
			try
			{
				var prefab = new GameObject(name);
				Engine.roots.Remove(prefab);
				Fill(prefab.AddComponent(type), 0);
				return prefab;
			}
			finally
			{
				Engine.loadingAsset = loading;
			}
		}

		internal static Component Shape(GameObject blank, Type type)
		{
			bool loading = Engine.loadingAsset;
			Engine.loadingAsset = true;
			Component c;
			try { Fill(c = blank.AddComponent(type), 1); }
			finally { Engine.loadingAsset = loading; }
			Engine.WakeTree(blank);
			return c;
		}

		internal static void Fill(Component widget, int depth)
		{
			if (depth > 3) return;
			foreach (FieldInfo f in widget.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type ft = f.FieldType;
				if (ft.IsArray && IsWidget(ft.GetElementType()))
				{
					// Every widget array gets exactly arrayWidgets (12) blank entries, each a
					// child named like Field[0], where a real prefab's array has the length saved
					// in it.
					var items = System.Array.CreateInstance(ft.GetElementType(), Engine.arrayWidgets);
					for (int i = 0; i < items.Length; i++) items.SetValue(Child(widget, f.Name + "[" + i + "]", ft.GetElementType(), depth), i);
					f.SetValue(widget, items);
				}
				else if (IsWidget(ft) && f.GetValue(widget) == null) f.SetValue(widget, Child(widget, f.Name, ft, depth));
			}
		}

		static bool IsWidget(Type t)
		{
			return (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) && !t.IsAbstract;
		}

		static object Child(Component owner, string name, Type type, int depth)
		{
			var go = new GameObject(name) { blank = true };
			go.transform.parent = owner.transform;
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			Component c = go.AddComponent(type);
			Fill(c, depth + 1);
			return c;
		}
	}
}
