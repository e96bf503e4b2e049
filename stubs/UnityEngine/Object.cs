// Stand-in for the Unity engine (a whole engine is not rebuilt): the object hierarchy with names,
// parents, children and active flags, components, MonoBehaviour life cycle, Invoke and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !IsNull(o); }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return o is Object other ? this == other : base.Equals(o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name; }

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Cloner.Clone(original);
			GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
			if (go != null) go.transform.position = position;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (!IsNull(obj)) Engine.Later(() => DestroyImmediate(obj));
		}

		public static void DestroyImmediate(Object obj)
		{
			if (IsNull(obj)) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyImmediate(child.gameObject);
				go.transform.parent = null;
				Engine.roots.Remove(go);
				foreach (Component c in go.components.ToArray()) DestroyImmediate(c);
			}
			else if (obj is Component c)
			{
				// Only OnDestroy is sent; Unity calls OnDisable first on an enabled, active
				// behaviour.
				if (c is MonoBehaviour mb) mb.Call("OnDestroy");
				c.gameObject.components.Remove(c);
			}
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		/// <summary>A blank child of a placeholder prefab (or its copy): it carries whatever component the code asks it for, as the real prefab's object would.</summary>
		internal bool blank;

		Component Blank(Type type)
		{
			if (!blank || type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
			return Resources.Shape(this, type);
		}
		internal bool activeSelfFlag = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfFlag;

		public bool activeInHierarchy
		{
			get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			if (!was && activeInHierarchy) Engine.WakeTree(this);
		}

		public Animation animation => GetComponent<Animation>();

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Engine.loadingAsset) mb.Wake();
			return c;
		}

		public Component AddComponent(string className) { return AddComponent(Engine.TypeNamed(className)); }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return Blank(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return Blank(type);
		}

		public Component GetComponent(string type)
		{
			// A component of the class of that name or of a class derived from it, as GetComponent(Type).
			foreach (Component c in components)
				for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return c;
			return blank ? Blank(Engine.TypeNamed(type)) : null;
		}

		public T[] GetComponents<T>() where T : class
		{
			var all = new List<T>();
			foreach (Component c in components) if (c is T t) all.Add(t);
			return all.ToArray();
		}

		/// <summary>
		/// Inactive children are searched too, where Unity's GetComponentInChildren skips them
		/// unless asked to include inactive ones.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			foreach (Component c in components) if (c is T own) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// Includes components on inactive children as well, unlike Unity's default.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			var all = new List<T>();
			Collect(all);
			return all.ToArray();
		}

		void Collect<T>(List<T> all) where T : class
		{
			foreach (Component c in components) if (c is T t) all.Add(t);
			foreach (Transform child in transform.children) child.gameObject.Collect(all);
		}

		public void SendMessage(string methodName, object value)
		{
			// A message with no receiver is silently dropped, where Unity's default SendMessage
			// logs an error; each component runs only its first method of that name, and a method
			// with no parameter gets no value.
			foreach (Component c in components.ToArray()) if (c is MonoBehaviour mb) mb.Call(methodName, new object[] { value });
		}

		/// <summary>
		/// Inactive objects are found too, unlike Unity's FindWithTag, which only returns active
		/// ones.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject root in Engine.roots.ToArray())
			{
				GameObject found = root.FindTagged(tag);
				if (found != null) return found;
			}
			return null;
		}

		GameObject FindTagged(string tag)
		{
			if (this.tag == tag) return this;
			foreach (Transform child in transform.children)
			{
				GameObject found = child.gameObject.FindTagged(tag);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject != null ? gameObject.name : null; }
			set { gameObject.name = value; }
		}

		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// OnEnable runs only on this first wake; unlike Unity, deactivating and reactivating an
		/// object calls neither OnDisable nor OnEnable again.
		/// </summary>
		internal void Wake()
		{
			if (awoken) return;
			awoken = true;
			Call("Awake");
			Call("OnEnable");
		}

		/// <summary>
		/// Only Start and Update are called; Unity's LateUpdate and FixedUpdate never run here.
		/// </summary>
		internal void Tick()
		{
			if (!enabled || destroyed || !gameObject.activeInHierarchy) return;
			if (!started)
			{
				started = true;
				Call("Start");
			}
			if (!destroyed) Call("Update");
		}

		internal object Call(string method, params object[] args)
		{
			for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					var ps = m.GetParameters();
					if (ps.Length > args.Length) continue;
					object[] pass = new object[ps.Length];
					System.Array.Copy(args, pass, ps.Length);
					object result = m.Invoke(this, pass);
					if (result is IEnumerator routine) StartCoroutine(routine);
					return result;
				}
			}
			return null;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { routine = routine, owner = this };
			Engine.Step(co);
			return co;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
			if (time <= 0) Engine.RunTimers();
		}

		public void CancelInvoke(string methodName) { Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName); }
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
			}
		}

		/// <summary>
		/// World position is the parents' positions plus the local one: parent scale and rotation
		/// are ignored, unlike Unity.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string path)
		{
			Transform at = this;
			foreach (string part in path.Split('/'))
			{
				at = at.children.Find(c => c.name == part);
				if (at == null) return null;
			}
			return at;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		/// <summary>The state of a clip by name; a placeholder's clips are blank and last one second.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = states.Find(s => s.name == name);
				if (state == null) states.Add(state = new AnimationState { name = name, clip = new AnimationClip { name = name, length = 1f } });
				return state;
			}
		}

		public string playing;

		/// <summary>
		/// Only records the name and always returns true; nothing is animated, whereas Unity
		/// returns false when the clip cannot be played.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	[Serializable]
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
