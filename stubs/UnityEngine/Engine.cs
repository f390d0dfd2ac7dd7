// Engine stand-in: the game loop that the engine runs around the scripts (life cycle, frames,
// Invoke, coroutines, scene loads, plain sphere physics), and the few calls a host uses to drive
// it. Not the engine itself: nothing is rendered or heard; see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the stand-in: register scene builders, load scenes, run frames, queue input.</summary>
	public static class Engine
	{
		sealed class Pending { public MonoBehaviour target; public string method; public double due; }
		sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; public int frame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int building, frameCount;
		static double fixedTime;
		static string requested;
		internal static double time, realTime;

		/// <summary>Every line the game printed or the engine logged, newest last.</summary>
		public static readonly List<string> Messages = new List<string>();
		/// <summary>The exceptions thrown by scripts and the engine's errors, as logged.</summary>
		public static readonly List<string> Errors = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Log(string line)
		{
			Messages.Add(line);
			if (Messages.Count > 5000) Messages.RemoveRange(0, 1000);
			Console.Error.WriteLine(line);
		}

		internal static void LogError(string line)
		{
			Errors.Add(line);
			Log(line);
		}

		/// <summary>Registers a scene; build indices follow the order of registration.</summary>
		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Takes an object and its children out of the scene, as a prefab that Instantiate copies.</summary>
		public static GameObject Prefab(GameObject g)
		{
			foreach (var t in Subtree(g)) { objects.Remove(t.gameObject); t.gameObject.prefab = true; }
			return g;
		}

		/// <summary>Loads a scene at once (the host's start); the game itself loads through Application.LoadLevel.</summary>
		public static void LoadScene(string name)
		{
			Application.LoadLevel(name);
			if (requested != null) Load();
		}

		public static void QueueKey(string key) => Input.queuedKeys.Add(key.ToLowerInvariant());
		public static void QueueTouch(Touch touch) => Input.queuedTouches.Add(touch);

		/// <summary>Destroys everything, kept objects too, and forgets pending work: a fresh start for a test.</summary>
		public static void Reset()
		{
			foreach (var g in objects.ToList()) DestroyNow(g);
			invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
			Messages.Clear(); Errors.Clear();
			Input.queuedKeys.Clear(); Input.queuedTouches.Clear();
			requested = null; QuitRequested = false;
			time = realTime = fixedTime = 0;
			Time.timeScale = 1; Time.fixedDeltaTime = 0.02f; Time.deltaTime = 0;
			GUI.drawn.Clear();
			AudioSource.playedAtPoint.Clear();
		}

		/// <summary>Runs one frame of the given real length.</summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Input.Begin();
			RunStarts();
			fixedTime += seconds * Time.timeScale;
			// At most 200 fixed steps run per frame and any surplus stays in fixedTime for later
			// frames, while Unity instead caps the frame time with Time.maximumDeltaTime.
			for (int steps = 0; fixedTime >= Time.fixedDeltaTime && steps < 200; steps++)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics(Time.fixedDeltaTime);
			}
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			realTime += seconds;
			Broadcast("Update");
			RunInvokes();
			RunRoutines();
			Broadcast("LateUpdate");
			GUI.drawn.Clear();
			Broadcast("OnGUI");
			// Destroyed objects and components get no OnDisable or OnDestroy call here, unlike
			// Unity, which calls both before removing them.
			foreach (var d in doomed.Where(d => d.due <= time).ToList())
			{
				doomed.Remove(d);
				if (d.obj is GameObject g) DestroyNow(g);
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			if (requested != null) Load();
			Input.End();
		}

		/// <summary>The objects active in the hierarchy, as a list taken now.</summary>
		public static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

		internal static void RequestLoad(string name)
		{
			if (scenes.Any(s => s.name == name)) requested = name;
			else LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings.");
		}

		internal static string SceneName(int index) => index >= 0 && index < scenes.Count ? scenes[index].name : index.ToString();
		internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

		static void Load()
		{
			string name = requested;
			requested = null;
			foreach (var g in objects.Where(g => !g.transform.root.gameObject.kept).ToList()) DestroyNow(g);
			touching.Clear();
			Application.loadedLevelName = name;
			Application.loadedLevel = SceneIndex(name);
			building++;
			try { scenes.First(s => s.name == name).build(); }
			finally { building--; }
			foreach (var g in objects.ToList()) Wake(g);
		}

		static IEnumerable<Transform> Subtree(GameObject g) =>
			new[] { g.transform }.Concat(g.transform.children.ToList().SelectMany(c => Subtree(c.gameObject)));

		/// <summary>Awake and OnEnable for the components of an active scene object that have not had them.</summary>
		static void Wake(GameObject g)
		{
			if (building > 0 || g.prefab || g.destroyed || !g.activeInHierarchy) return;
			foreach (var c in g.components.ToList().Where(c => !c.awoken))
			{
				c.awoken = true;
				Call(c, "Awake");
				if (c is Behaviour b && b.enabled && !c.destroyed) Call(c, "OnEnable");
			}
		}

		internal static void Added(Component c) => Wake(c.gameObject);

		internal static void SetActive(GameObject g, bool value)
		{
			if (g.active == value) return;
			var was = Subtree(g).Where(t => t.gameObject.activeInHierarchy).Select(t => t.gameObject).ToList();
			g.active = value;
			if (value)
			{
				foreach (var t in Subtree(g).Where(t => t.gameObject.activeInHierarchy))
				{
					var wasAwake = t.gameObject.components.Where(c => c.awoken).ToList();
					Wake(t.gameObject);
					if (building == 0 && !g.prefab)
						foreach (var b in wasAwake.OfType<Behaviour>().Where(b => b.enabled)) Call(b, "OnEnable");
				}
				return;
			}
			routines.RemoveAll(r => was.Contains(r.owner.gameObject));
			if (building == 0 && !g.prefab)
				foreach (var b in was.SelectMany(o => o.components).OfType<Behaviour>().Where(b => b.enabled && b.awoken)) Call(b, "OnDisable");
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (obj) doomed.Add((obj, time + delay));
		}

		static void DestroyNow(GameObject g)
		{
			if (g.destroyed) return;
			g.transform.parent?.children.Remove(g.transform);
			foreach (var t in Subtree(g))
			{
				t.gameObject.destroyed = true;
				t.gameObject.components.ForEach(c => c.destroyed = true);
				objects.Remove(t.gameObject);
			}
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			building++;
			GameObject copy;
			try { copy = Copy(original, null, map); }
			finally { building--; }
			foreach (var c in map.Values.OfType<Component>())
				for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var t in Subtree(copy)) Wake(t.gameObject);
			return copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, active = source.active };
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			map[source] = g;
			map[source.transform] = g.transform;
			foreach (var c in source.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)c.CloneMembers();
				clone.gameObject = g;
				clone.awoken = clone.started = false;
				clone.OnCloned();
				g.components.Add(clone);
				map[c] = clone;
			}
			foreach (var child in source.transform.children.ToList()) Copy(child.gameObject, g.transform, map);
			return g;
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a script's event method if it has one; an exception is logged and the frame goes on.</summary>
		internal static void Call(Component target, string name, params object[] args)
		{
			var m = target is MonoBehaviour ? Find(target.GetType(), name) : null;
			if (m == null) return;
			try { m.Invoke(target, m.GetParameters().Length == args.Length ? args : new object[m.GetParameters().Length]); }
			catch (TargetInvocationException e) { LogError($"{e.InnerException.GetType().Name}: {e.InnerException.Message} (in {target.GetType().Name}.{name})\n{e.InnerException.StackTrace}"); }
		}

		static bool Running(MonoBehaviour b) => !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				var due = Behaviours().Where(b => !b.started && Running(b)).ToList();
				if (due.Count == 0) return;
				foreach (var b in due.Where(b => !b.started && Running(b)))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
		}

		static void Broadcast(string name)
		{
			foreach (var b in Behaviours())
				if (b.started && Running(b)) Call(b, name);
		}

		internal static void Invoke(MonoBehaviour target, string method, float delay)
		{
			if (Find(target.GetType(), method) == null)
				LogError($"Trying to Invoke method: {target.GetType().Name}.{method} couldn't be called.");
			else invokes.Add(new Pending { target = target, method = method, due = time + delay });
		}

		static void RunInvokes()
		{
			var due = invokes.Where(p => p.due <= time).OrderBy(p => p.due).ToList();
			invokes.RemoveAll(due.Contains);
			foreach (var p in due.Where(p => !p.target.destroyed)) Call(p.target, p.method);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			Step(r);
			// The Coroutine returned here is empty and tied to nothing, so yielding it in another
			// coroutine waits one frame, whereas Unity waits until that coroutine finishes.
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			routines.Remove(r);
			try
			{
				if (!r.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				LogError($"{e.GetType().Name}: {e.Message} (in coroutine of {r.owner.GetType().Name})");
				return;
			}
			r.frame = frameCount;
			// Only WaitForSeconds delays resumption; null, a Coroutine or any other yielded value
			// resumes on the next frame, unlike Unity, which treats WaitForEndOfFrame,
			// WaitForFixedUpdate and nested coroutines each in its own way.
			r.until = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
			routines.Add(r);
		}

		static void RunRoutines()
		{
			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && r.until <= time) Step(r);
			}
		}

		/// <summary>Moves the rigidbodies, then reports the pairs that began to overlap; as in the engine, a pair needs a rigidbody on one side.</summary>
		static void Physics(float step)
		{
			foreach (var rb in Live().SelectMany(g => g.components).OfType<Rigidbody>().ToList())
				rb.transform.position += rb.velocity * step;
			var all = Live().SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled).ToList();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.transform.root == b.transform.root || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
					bool overlap = Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius;
					if (!overlap) { touching.Remove((a, b)); continue; }
					if (!touching.Add((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
					else { Send(a, "OnCollisionEnter", new Collision(b)); Send(b, "OnCollisionEnter", new Collision(a)); }
				}
		}

		static void Send(Collider to, string name, object arg)
		{
			foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed && to.gameObject.activeInHierarchy) Call(b, name, arg);
		}
	}
}
