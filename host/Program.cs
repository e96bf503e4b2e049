// Console host: does Unity's part and no more. It creates the scene with the start script, runs
// frames, and reads typed commands, printing what the screen shows and what the program sends out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Every reply of the host, and whatever the program posts or sends out, is written here.
	/// </summary>
	readonly TextWriter output;
	public GameMain main;

	/// <summary>
	/// Clears the engine's scene, timers and coroutines and the default notification center before
	/// building the scene, so a second Host in the same process starts from nothing; the handlers
	/// set below replace those of any earlier Host.
	/// </summary>
	public Host(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		NotificationCenter.ResetDefaultCenter();
		// Passes each of the five event field names through haxe.lang.Runtime.hash once, before
		// any script code runs.
		foreach (string field in new[] { "EventFrom", "EventNode", "EventType", "EventThingsName", "EventParam" }) haxe.lang.Runtime.hash(field);
		// Prints each posted notification as "posted", its name and its data through Format,
		// skipping on_event_out.
		NotificationCenter.Posted = (center, n) => { if (n.name != "on_event_out") output.WriteLine("posted " + n.name + (n.data == null ? "" : " " + Format(n.data))); };
		GameServer.requests.Clear();
		GameServer.Sent = content => output.WriteLine("request " + content);
		main = new GameObject("Main").AddComponent<GameMain>();
		// The start's frame, then the first of the main screen it opens.
		Engine.Frame();
		Engine.Frame();
	}

	public static void Main()
	{
		var host = new Host(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") host.Execute(line);
	}

	public void Run(string script)
	{
		// A carriage return left by Windows line ends is removed by the Trim in Execute.
		foreach (string line in script.Split('\n')) Execute(line);
	}

	public void Execute(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with # are ignored, so scripts can carry comments.
		if (line.Length == 0 || line.StartsWith("#")) return;
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		try
		{
			// Each command that changes state is followed by one frame, so Start, Update and
			// deferred destroys take effect before the next command; show and unknown commands
			// return without one, and a failing command skips it too.
			switch (command)
			{
				case "open":
					// A window whose viewer is still null is reported, but state is set to its
					// name anyway.
					if (main.Open(rest).viewer == null) output.WriteLine(rest + " is not built: it takes its data in a Build call");
					main.state = rest;
					break;
				case "call": Call(rest); break;
				case "click": Click(rest); break;
				case "post": Post(rest); break;
				case "reply": Reply(rest); break;
				// With frames of 0.05 seconds, "wait 1" runs 20 frames; parsing uses the invariant
				// culture, so 0.5 works in any locale.
				case "wait": Engine.Advance(float.Parse(rest, CultureInfo.InvariantCulture)); break;
				case "show": Show(rest); return;
				default: output.WriteLine("unknown command: " + command); return;
			}
			Engine.Frame();
		}
		catch (Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			output.WriteLine("error: " + e.Message);
		}
	}

	void Call(string rest)
	{
		var words = Args(rest);
		string window = (string)words[0], method = (string)words[1];
		// For "call Shop Buy 3 x", the open window Shop is looked up and its two-argument Buy is
		// called with 3 and "x".
		if (!main.windows.TryGetValue(window, out ControlBase control)) throw new ArgumentException(window + " is not open");
		object[] args = words.Skip(2).ToArray();
		// A control of exactly ControlBase is reached through the component named after the window
		// on its modeler; a subclass of ControlBase is called directly.
		object target = control.GetType() == typeof(ControlBase) ? control.modeler.GetComponent(window) : control;
		// The first public method with that name and argument count wins, so overloads of equal
		// length cannot be told apart; First throws when none matches, and Execute prints that.
		MethodInfo m = target.GetType().GetMethods().First(x => x.Name == method && x.GetParameters().Length == args.Length);
		ParameterInfo[] ps = m.GetParameters();
		// JSON objects become structs through Value; any other argument of the wrong type is
		// converted, such as a parsed number for an int parameter, while nulls and object
		// parameters pass as they are.
		for (int i = 0; i < args.Length; i++)
			if (args[i] is haxe.lang.DynamicObject json && ps[i].ParameterType.IsValueType) args[i] = Value(json, ps[i].ParameterType);
			else if (ps[i].ParameterType != typeof(object) && args[i] != null && !ps[i].ParameterType.IsInstanceOfType(args[i]))
				args[i] = Convert.ChangeType(args[i], ps[i].ParameterType, CultureInfo.InvariantCulture);
		m.Invoke(target, args);
	}

	/// <summary>A value such as a Color or a Vector3 from a JSON object of its fields: {"r":1,"g":0,"b":0,"a":1}.</summary>
	static object Value(haxe.lang.DynamicObject json, Type type)
	{
		// Fields missing from the JSON keep their zero default: {"r":1} for a Color gives r 1 and
		// g, b and a 0.
		object value = Activator.CreateInstance(type);
		foreach (FieldInfo f in type.GetFields())
			if (Reflect.hasField(json, f.Name)) f.SetValue(value, Convert.ChangeType(Reflect.field(json, f.Name), f.FieldType, CultureInfo.InvariantCulture));
		return value;
	}

	void Click(string path)
	{
		GameObject target = Find(path) ?? throw new ArgumentException("nothing at " + path);
		// Sends OnClick to the object's components, so a UIButton there runs its onClick list when
		// enabled.
		target.SendMessage("OnClick", null);
	}

	void Post(string rest)
	{
		int space = rest.IndexOf(' ');
		string name = space < 0 ? rest : rest.Substring(0, space);
		// Only the first argument after the name becomes the data; later words are ignored.
		object data = space < 0 ? null : Args(rest.Substring(space + 1))[0];
		NotificationCenter.DefaultCenter().PostNotification(main, name, data);
	}

	void Reply(string rest)
	{
		int space = rest.IndexOf(' ');
		// Same shape as Post: the first word is passed as the name, the first argument after it as
		// the data, or null.
		GameServer.Reply(space < 0 ? rest : rest.Substring(0, space), space < 0 ? null : Args(rest.Substring(space + 1))[0]);
	}

	public static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		// Only an active root with that exact name matches; "a/b/c" then walks children through
		// Transform.Find and gives null if any part is missing.
		GameObject root = Engine.Roots.FirstOrDefault(r => r.name == parts[0] && r.activeSelf);
		if (root == null || parts.Length == 1) return root;
		return root.transform.Find(string.Join("/", parts.Skip(1)))?.gameObject;
	}

	void Show(string path)
	{
		var from = path.Length == 0 ? Engine.Roots.ToList() : new List<GameObject> { Find(path) ?? throw new ArgumentException("nothing at " + path) };
		foreach (GameObject go in from) Show(go, 0);
	}

	void Show(GameObject go, int depth)
	{
		// An inactive object is left out together with all its children.
		if (!go.activeSelf) return;
		var line = new StringBuilder(new string(' ', depth * 2) + go.name);
		foreach (var label in go.GetComponents<UILabel>()) line.Append(" text=\"" + label.text + "\"");
		foreach (var sprite in go.GetComponents<UISprite>()) line.Append(" sprite=" + sprite.spriteName);
		foreach (var toggle in go.GetComponents<UIToggle>()) line.Append(" value=" + toggle.value);
		foreach (var input in go.GetComponents<UIInput>()) line.Append(" value=\"" + input.value + "\"");
		foreach (var bar in go.GetComponents<UIProgressBar>()) line.Append(" value=" + bar.value);
		foreach (var texture in go.GetComponents<UITexture>()) line.Append(" texture=" + texture.mainTexture);
		// The position is only printed when it is not at the origin.
		if (go.transform.localPosition != Vector3.zero) line.Append(" at " + go.transform.localPosition);
		output.WriteLine(line);
		foreach (Transform child in go.transform) Show(child.gameObject, depth + 1);
	}

	/// <summary>Words of a command: "quoted text", JSON objects and arrays, numbers, true/false, bare words.</summary>
	public static List<object> Args(string text)
	{
		var args = new List<object>();
		int i = 0;
		while (i < text.Length)
		{
			// "Name 3 \"a b\" {\"x\":[1,2]} -1 yes" gives "Name", 3, "a b", a JSON object, -1 and
			// "yes"; spaces inside quotes and brackets stay in the token.
			if (char.IsWhiteSpace(text[i])) { i++; continue; }
			int start = i;
			if (text[i] == '"' || text[i] == '{' || text[i] == '[')
			{
				i = JsonEnd(text, i);
				args.Add(haxe.Json.parse(text.Substring(start, i - start)));
				continue;
			}
			while (i < text.Length && !char.IsWhiteSpace(text[i])) i++;
			string word = text.Substring(start, i - start);
			// A bare word is parsed as JSON only when it looks like a number or a literal;
			// anything else stays a plain string, so names need no quotes.
			if (word == "true" || word == "false" || word == "null" || char.IsDigit(word[0]) || word[0] == '-')
				args.Add(haxe.Json.parse(word));
			else args.Add(word);
		}
		return args;
	}

	static int JsonEnd(string text, int i)
	{
		int depth = 0;
		bool inString = false;
		// Scans from the opening quote or bracket: depth counts open brackets outside strings, and
		// a backslash inside a string skips the escaped character.
		for (; i < text.Length; i++)
		{
			char c = text[i];
			if (inString)
			{
				if (c == '\\') i++;
				else if (c == '"') { inString = false; if (depth == 0) return i + 1; }
			}
			else if (c == '"') inString = true;
			else if (c == '{' || c == '[') depth++;
			else if ((c == '}' || c == ']') && --depth == 0) return i + 1;
		}
		// An unclosed token runs to the end of the text.
		return text.Length;
	}

	public static string Format(object data)
	{
		// Strings are quoted so that "5" and 5 print differently.
		if (data is string s) return "\"" + s + "\"";
		return haxe.lang.Runtime.toString(data);
	}
}
