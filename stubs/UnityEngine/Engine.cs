// Stand-in for the game engine's player loop, run by the host (the example program or a test):
// scenes in build order, the frame loop (Awake, Start, FixedUpdate, 2D contacts, Update, Invoke,
// coroutines, delayed Destroy, OnGUI), host-set input, picking by ray and 2D overlap checks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameStep = 0.02f;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly List<Component> awakeQueue = new List<Component>();
		static bool building;
		static int pendingLoad = -1;
		internal static double clock;
		static int FrameCount;
		/// <summary>Every exception a script threw; the engine logs it and goes on, as the real one does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>The live objects, in the order they were made.</summary>
		public static IEnumerable<GameObject> Live => objects.Where(g => !g.destroyed).ToList();
		internal static void Add(GameObject go) => objects.Add(go);

		/// <summary>Adds a scene to the build order: its name and the method that builds its objects.</summary>
		public static void RegisterScene(string name, Action build) => scenes.Add((name, build));

		/// <summary>Forgets every object, scene, timer and preference: a fresh start for a test.</summary>
		public static void Reset()
		{
			objects.Clear(); scenes.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); touching.Clear(); awakeQueue.Clear();
			Errors.Clear();
			pendingLoad = -1; clock = 0; FrameCount = 0;
			Time.timeScale = 1; Time.deltaTime = Time.fixedDeltaTime = FrameStep;
			Application.Reset();
			Input.Clear();
			PlayerPrefs.Reset();
			AudioListener.pause = false;
		}

		/// <summary>Builds objects the way a scene load does: their Awake runs once all of them exist.</summary>
		public static void Build(Action build)
		{
			building = true;
			try { build(); }
			finally { building = false; }
			FlushAwake();
		}

		/// <summary>Loads a scene now, as the first scene of a run.</summary>
		public static void LoadScene(string name)
		{
			Application.LoadLevel(name);
			LoadPending();
		}

		internal static void RequestLoad(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				pendingLoad = index;
		}

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= scenes.Count)
				Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
			else
				pendingLoad = index;
		}

		static void LoadPending()
		{
			if (pendingLoad < 0)
				return;
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (var go in objects.Where(g => !g.destroyed && !g.transform.root.gameObject.persistent).ToList())
				DestroyNow(go);
			objects.RemoveAll(g => g.destroyed);
			touching.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].name;
			Build(scenes[index].build);
		}

		/// <summary>Runs one frame of FrameStep seconds (scaled by Time.timeScale).</summary>
		public static void Frame()
		{
			FrameCount++;
			Time.deltaTime = Time.fixedDeltaTime = FrameStep * Time.timeScale;
			clock += Time.deltaTime;
			Input.BeginFrame();
			FlushAwake();
			StartPending();
			Broadcast("FixedUpdate");
			Contacts();
			StartPending();
			Broadcast("Update");
			foreach (var inv in invokes.Where(i => i.due <= clock + 1e-6).ToList())
			{
				invokes.Remove(inv);
				if (inv.target)
					Call(inv.target, inv.method, new object[0]);
			}
			foreach (var co in coroutines.ToList())
				if (co.resumeFrame < FrameCount && co.resumeAt <= clock + 1e-6)
					Step(co);
			foreach (var d in destroys.Where(d => d.due <= clock + 1e-6).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			objects.RemoveAll(g => g.destroyed);
			GUI.Labels.Clear();
			Broadcast("OnGUI");
			Input.EndFrame();
			LoadPending();
		}

		/// <summary>Runs frames for that many seconds of frame time.</summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameStep); n > 0; n--)
				Frame();
		}

		/// <summary>Tells every script that the app went to the background (true) or came back.</summary>
		public static void ApplicationPause(bool paused) => Broadcast("OnApplicationPause", paused);
		public static void ApplicationFocus(bool focus) => Broadcast("OnApplicationFocus", focus);
		public static void ApplicationQuit()
		{
			Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
		}

		static IEnumerable<MonoBehaviour> Scripts() =>
			objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToList());

		static void Broadcast(string method, params object[] args)
		{
			foreach (var s in Scripts())
				if (s.enabled && !s.destroyed && s.started)
					Call(s, method, args);
		}

		static void StartPending()
		{
			foreach (var s in Scripts().Where(s => s.awoken && !s.started && s.enabled).ToList())
			{
				s.started = true;
				Call(s, "Start", new object[0]);
			}
		}

		internal static void AwakeLater(Component c)
		{
			awakeQueue.Add(c);
			if (!building)
				FlushAwake();
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (var g in objects.Where(g => g.activeInHierarchy && (g == go || IsChildOf(g.transform, go.transform))).ToList())
				awakeQueue.AddRange(g.components);
			if (!building)
				FlushAwake();
		}

		static bool IsChildOf(Transform t, Transform parent)
		{
			for (t = t.parent; t != null; t = t.parent)
				if (t == parent)
					return true;
			return false;
		}

		static void FlushAwake()
		{
			while (awakeQueue.Count > 0)
			{
				var c = awakeQueue[0];
				awakeQueue.RemoveAt(0);
				if (c.awoken || c.destroyed || !c.gameObject.activeInHierarchy)
					continue;
				c.awoken = true;
				if (c is MonoBehaviour)
					Call(c, "Awake", new object[0]);
			}
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Calls the method of that name, whatever its access, as the engine does; a message method may
		/// leave out its one parameter, and its argument is converted to the parameter's type where it converts
		/// (else an error is logged). False if the target has no such method.</summary>
		internal static bool Call(object target, string name, object[] args)
		{
			var key = (target.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var m))
			{
				var all = new List<MethodInfo>();
				for (Type t = target.GetType(); t != null; t = t.BaseType)
					all.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name));
				m = all.FirstOrDefault(x => x.GetParameters().Length == args.Length) ?? all.FirstOrDefault(x => x.GetParameters().Length == 0);
				methods[key] = m;
			}
			if (m == null)
				return false;
			var parameters = m.GetParameters();
			if (parameters.Length == 1 && args[0] != null && !parameters[0].ParameterType.IsInstanceOfType(args[0]))
			{
				try
				{
					args = new[] { Convert.ChangeType(args[0], parameters[0].ParameterType, CultureInfo.InvariantCulture) };
				}
				catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
				{
					Debug.LogError("SendMessage " + name + " has no receiver for a " + args[0].GetType().Name + "!");
					return true;
				}
			}
			try
			{
				m.Invoke(target, parameters.Length == 0 ? new object[0] : args);
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (in " + target.GetType().Name + "." + name + ")");
			}
			return true;
		}

		internal static void ScheduleInvoke(MonoBehaviour target, string method, float delay) => invokes.Add((target, method, clock + delay));
		internal static void CancelInvoke(MonoBehaviour target, string method) => invokes.RemoveAll(i => i.target == target && i.method == method);

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			bool more = false;
			if (co.owner && co.owner.gameObject.activeInHierarchy)
			{
				try { more = co.routine.MoveNext(); }
				catch (Exception e) { Errors.Add(e); Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in a coroutine)"); }
			}
			if (!more)
			{
				coroutines.Remove(co);
				return;
			}
			co.resumeFrame = FrameCount;
			co.resumeAt = clock + (co.routine.Current is WaitForSeconds w ? w.seconds : 0);
		}

		internal static void ScheduleDestroy(Object obj, float delay) => destroys.Add((obj, clock + delay));

		static void DestroyNow(Object obj)
		{
			if (!obj)
				return;
			if (obj is GameObject go)
			{
				foreach (var child in objects.Where(g => !g.destroyed && g.transform.parent == go.transform).ToList())
					DestroyNow(child);
				foreach (var c in go.components.ToList())
					DestroyComponent(c);
				go.destroyed = true;
			}
			else if (obj is Component c && !(c is Transform))
			{
				DestroyComponent(c);
				c.gameObject.components.Remove(c);
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour && c.awoken)
				Call(c, "OnDestroy", new object[0]);
			c.destroyed = true;
		}

		// ---- 2D contacts: each pair of boxes that starts to overlap, one of them with a Rigidbody2D.
		static IEnumerable<Collider2D> Colliders2D() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed);

		static void Contacts()
		{
			var all = Colliders2D().ToList();
			touching.RemoveWhere(p => !p.Item1 || !p.Item2 || !all.Contains(p.Item1) || !all.Contains(p.Item2) || !p.Item1.Overlaps(p.Item2));
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider2D a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null))
						continue;
					if (touching.Contains((a, b)) || !a.Overlaps(b))
						continue;
					touching.Add((a, b));
					if (a.isTrigger || b.isTrigger)
					{
						Send(a.gameObject, "OnTriggerEnter2D", b);
						Send(b.gameObject, "OnTriggerEnter2D", a);
					}
					else
					{
						Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b));
						Send(b.gameObject, "OnCollisionEnter2D", new Collision2D(a));
					}
				}
		}

		static void Send(GameObject go, string method, object arg)
		{
			foreach (var s in go.components.OfType<MonoBehaviour>().ToList())
				if (s.enabled && !s.destroyed && go.activeInHierarchy)
					Call(s, method, new[] { arg });
		}

		// ---- picking: boxes hold x and y around their position; depth is along z.
		internal static bool Raycast(Ray ray, out RaycastHit hit, float max, IEnumerable<Collider> candidates)
		{
			hit = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (var c in candidates.Where(c => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy))
			{
				float? d = c.Hit(ray);
				if (d.HasValue && d.Value >= 0 && d.Value <= max && d.Value < best)
				{
					best = d.Value;
					hit = new RaycastHit { collider = c, distance = d.Value, point = ray.GetPoint(d.Value) };
				}
			}
			return hit.collider != null;
		}

		internal static IEnumerable<Collider> Colliders() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();

		internal static Collider2D Overlap(Vector2 point, float radius, int mask) =>
			Colliders2D().FirstOrDefault(c => (mask & (1 << c.gameObject.layer)) != 0 && c.Meets(point, radius));
	}
}
