// The example host: does the engine player's part on the engine stand-in. It loads a scene, runs
// frames of 1/60 s and delivers button clicks, keys and touches, from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public const float Step = 1f / 60;

	/// <summary>Starts a fresh run in the given scene.</summary>
	public static void Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadScene(scene);
		Engine.Frame(Step);
	}

	public static void Wait(float seconds)
	{
		for (int n = (int)Math.Round(seconds / Step); n > 0 && !Engine.QuitRequested; n--) Engine.Frame(Step);
	}

	/// <summary>A button press: the public method on the scene's active component of that class, or on the named object's.</summary>
	public static void Click(string target, string arg = null)
	{
		int dot = target.LastIndexOf('.'), slash = target.IndexOf('/');
		string type = target.Substring(slash + 1, dot - slash - 1), method = target.Substring(dot + 1);
		var objects = slash < 0 ? Engine.Live() : new[] { GameObject.Find(target.Substring(0, slash)) }.Where(g => g);
		var script = objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == type)
			?? throw new ArgumentException("no active " + target.Substring(0, dot));
		var m = script.GetType().GetMethods().First(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
		m.Invoke(script, arg == null ? null : new[] { Argument(script, m.GetParameters()[0].ParameterType, arg) });
		Engine.Frame(Step);
	}

	static object Argument(MonoBehaviour script, Type type, string arg)
	{
		if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
		object value = script.GetType().GetField(arg)?.GetValue(script);
		if (value is GameObject g && type != typeof(GameObject)) return g.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
		return value ?? GameObject.Find(arg)?.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
	}

	public static void Key(string name)
	{
		Engine.QueueKey(name);
		Engine.Frame(Step);
	}

	/// <summary>A touch that begins at (x, y) with no movement, as the engine reports it, then moves by (dx, dy) the next frame.</summary>
	public static void Touch(float x, float y, float dx, float dy)
	{
		Engine.QueueTouch(new UnityEngine.Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
		Engine.Frame(Step);
		Engine.QueueTouch(new UnityEngine.Touch { phase = TouchPhase.Moved, position = new Vector2(x + dx, y + dy), deltaPosition = new Vector2(dx, dy) });
		Engine.Frame(Step);
	}

	/// <summary>The names of the scene's panels and buttons that are shown.</summary>
	public static IEnumerable<string> ShownPanels() => Scenes.Panels.Where(p => p && p.activeInHierarchy).Select(p => p.name);

	/// <summary>The scene's name, the time scale, the panels shown, the UI and the saved prefs.</summary>
	public static string Show()
	{
		var live = Engine.Live();
		var s = new StringBuilder();
		s.AppendLine($"scene {Application.loadedLevelName}, time scale {Time.timeScale:0.###}");
		s.AppendLine("panels: " + string.Join(", ", ShownPanels()));
		foreach (var t in live.SelectMany(g => g.GetComponents<Text>()).Where(t => t.text != ""))
			s.AppendLine($"text {t.name}: \"{t.text}\"" + (t.color.a < 1 ? $" (alpha {t.color.a:0.##})" : ""));
		foreach (var i in live.SelectMany(g => g.GetComponents<Image>()).Where(i => i.name.EndsWith("Bar") || i.name.EndsWith("Power")))
			s.AppendLine($"bar {i.name}: {i.fillAmount:0.###}");
		s.AppendLine("buttons: " + string.Join(", ", live.SelectMany(g => g.GetComponents<Button>()).Select(b => b.name + (b.interactable ? "" : " (locked)"))));
		s.Append("prefs: " + string.Join(", ", PlayerPrefs.All.Select(p => $"{p.Key}={Convert.ToString(p.Value, CultureInfo.InvariantCulture)}")));
		return s.ToString();
	}

	/// <summary>Runs one typed command; see the README.</summary>
	public static void Execute(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		float Number(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "click": Click(w[1], w.Length > 2 ? w[2] : null); break;
			case "key": Key(w[1]); break;
			case "touch": Touch(Number(1), Number(2), Number(3), Number(4)); break;
			case "wait": Wait(Number(1)); break;
			case "show": Console.WriteLine(Show()); break;
			default: throw new ArgumentException("unknown command: " + w[0]);
		}
	}
}
