// Replacement for the NGUI widget library: the members the project calls, holding real state
// (text, colour, sprite name, value, position) so that what a model sets can be read back.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	public MonoBehaviour target;
	public string methodName;
	public object parameter;
	Callback callback;

	public EventDelegate(Callback call) { callback = call; }

	public EventDelegate(MonoBehaviour target, string methodName, object parameter)
	{
		this.target = target;
		this.methodName = methodName;
		this.parameter = parameter;
	}

	public void Execute()
	{
		if (callback != null) callback();
		else if (target) target.Call(methodName, new object[] { parameter });
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.Execute();
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100, height = 100;

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}

	/// <summary>
	/// Does nothing here; NGUI's version resizes the widget to the native size of its sprite or
	/// texture.
	/// </summary>
	public void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color effectColor = new Color(0, 0, 0);
	public int fontSize = 20;
	public Color gradientBottom = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite = "";
	public Color defaultColor = Color.white;
	public bool isEnabled = true;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	void OnClick() { value = !value; }
}

public class UIInput : MonoBehaviour
{
	public string value = "";
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
}

public class UISlider : UIProgressBar { }

public class UIPanel : MonoBehaviour
{
	public int depth;
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { transform.localPosition = Vector3.zero; }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 640;
}

public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float elapsed;

	void Update()
	{
		elapsed += Time.deltaTime;
		Sample(Math.Min(1f, elapsed / Math.Max(duration, 1e-4f)));
		if (elapsed < duration) return;
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	protected virtual void Sample(float factor) { }

	public void PlayForward()
	{
		elapsed = 0;
		enabled = true;
	}

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.PlayForward();
		return tween;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f) { transform.localPosition = from + (to - from) * f; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}
}

/// <summary>
/// TweenScale and TweenRotation sample nothing, so neither scale nor rotation ever changes, unlike
/// NGUI; only duration and onFinished apply.
/// </summary>
public class TweenScale : UITweener { }

public class TweenRotation : UITweener { }

public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength;

	/// <summary>
	/// Jumps straight to the target every frame and stays enabled, where NGUI's SpringPanel eases
	/// toward it by strength and disables itself on arrival.
	/// </summary>
	void Update() { transform.localPosition = target; }

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}
}
