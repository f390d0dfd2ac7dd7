// Engine stand-in: the engine's static services (time, application, saved prefs, input, screen,
// random numbers). Not the engine itself; see README.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime;
		public static float time => (float)Engine.time;
		public static float realtimeSinceStartup => (float)Engine.realTime;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void LoadLevel(int index) => Engine.RequestLoad(Engine.SceneName(index));
		public static void Quit() { Engine.Log("Application.Quit"); Engine.QuitRequested = true; }
		public static void OpenURL(string url) => Engine.Log("OpenURL: " + url);
	}

	/// <summary>Saved values for the length of the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the length of the process, unlike Unity, which saves
		/// PlayerPrefs to disk between runs.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
		public static IEnumerable<KeyValuePair<string, object>> All => values.OrderBy(p => p.Key);
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>Keys and touches the host queued; a frame sees those queued before it.</summary>
	public static class Input
	{
		internal static readonly List<string> queuedKeys = new List<string>();
		internal static readonly List<Touch> queuedTouches = new List<Touch>();
		static List<string> keys = new List<string>();
		static List<Touch> touches = new List<Touch>();

		internal static void Begin()
		{
			keys = queuedKeys.ToList(); touches = queuedTouches.ToList();
			queuedKeys.Clear(); queuedTouches.Clear();
		}
		internal static void End() { keys.Clear(); touches.Clear(); }

		public static bool GetKeyDown(string name) => keys.Contains(name.ToLowerInvariant());
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed unless a test sets it, while Unity reports the real window or display
		/// size.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => source.Next(min, max);
	}
}
