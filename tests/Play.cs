// Test helpers: every test starts from a clean run (statics, prefs, ads and the engine reset) and
// plays through the example host, as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	static readonly List<(FieldInfo field, object value)> initial =
		new[] { typeof(menu).Assembly, typeof(Gun).Assembly }.SelectMany(a => a.GetTypes())
			.Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.Select(f => (f, f.GetValue(null))).ToList();

	protected Play()
	{
		foreach (var (field, value) in initial) field.SetValue(null, value);
		PlayerPrefs.DeleteAll();
		AdsManager.Instance.Requests.Clear();
	}

	public void Dispose() => Engine.Reset();

	protected static GameObject Obj(string name) => GameObject.Find(name);
	protected static T Script<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectsOfType(typeof(T)).First();
	protected static void NoErrors() => Assert.Empty(Engine.Errors);
}
