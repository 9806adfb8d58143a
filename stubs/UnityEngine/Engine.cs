// Stand-in for the Unity engine: the engine's own part - scene list, messages, Invoke timers,
// Instantiate/Destroy, contacts and the fixed 1/60 s frame loop. The host drives it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1 / 60f;
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal class Call { public MonoBehaviour behaviour; public string method; public double due; public float rate; }
		internal static readonly List<Call> calls = new List<Call>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly List<Object> toDestroy = new List<Object>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int? pendingLevel;
		internal static bool quit;

		/// <summary>Scaled game time in seconds.</summary>
		public static double time { get; private set; }
		public static int loadedLevel { get; private set; }
		/// <summary>Builds scene n; the host registers it.</summary>
		public static Action<int> SceneBuilder;
		/// <summary>Scene loads, PlayerPrefs.Save, Application.Quit and OpenURL, as they happen.</summary>
		public static Action<string> Report;
		public static bool QuitRequested => quit;
		public static IReadOnlyList<GameObject> Objects => live;
		public static string PrefsPath { get => PlayerPrefs.Path; set => PlayerPrefs.Path = value; }
		public static IEnumerable<KeyValuePair<string, string>> Prefs => PlayerPrefs.values;

		/// <summary>Takes a host-built object and its children out of the scene: a prefab is never found and never runs.</summary>
		public static Transform Prefab(GameObject go)
		{
			foreach (GameObject g in Hierarchy(go)) live.Remove(g);
			return go.transform;
		}

		/// <summary>The host's start: a clean engine (kept objects, timers and requests dropped) on scene n.</summary>
		public static void Boot(int n)
		{
			foreach (GameObject g in live.ToList()) g.kept = false;
			calls.Clear();
			toDestroy.Clear();
			quit = false;
			time = 0;
			Time.timeScale = 1;
			Screen.SetResolution(1024, 768, true);
			LoadLevel(n);
		}

		/// <summary>Every object not kept by DontDestroyOnLoad goes, then the builder for scene n runs.</summary>
		public static void LoadLevel(int n)
		{
			pendingLevel = null;
			foreach (GameObject g in live.Where(g => !g.transform.parent && !g.kept).ToList()) Kill(g);
			touching.Clear();
			loadedLevel = n;
			Report?.Invoke("scene " + n + " loaded");
			SceneBuilder?.Invoke(n);
			AwakeNew();
		}

		/// <summary>One frame: Start what is new, Update, due Invokes, contacts, OnGUI, destroys, a pending LoadLevel.</summary>
		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			StartNew();
			foreach (MonoBehaviour b in Behaviours()) if (started.Contains(b)) Send(b, "Update", null);
			RunCalls();
			StartNew();
			Contacts();
			GUI.frame = new List<GUI.Drawn>();
			GUI.clickUsed = false;
			foreach (MonoBehaviour b in Behaviours()) Send(b, "OnGUI", null);
			GUI.lastFrame = GUI.frame;
			foreach (Object o in toDestroy.ToList()) Kill(o);
			toDestroy.Clear();
			Input.EndFrame();
			if (pendingLevel is int n) LoadLevel(n);
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject go) => new[] { go }.Concat(go.transform.children.SelectMany(c => Hierarchy(c.gameObject)));
		static List<MonoBehaviour> Behaviours() => live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		internal static IEnumerable<Collider> Colliders() => live.Where(g => !toDestroy.Contains(g)).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed);

		/// <summary>Start runs before a script's first Update and, as in Unity, before any contact message.</summary>
		static void StartNew() { foreach (MonoBehaviour b in Behaviours()) if (started.Add(b)) Send(b, "Start", null); }

		static void AwakeNew() { foreach (MonoBehaviour b in Behaviours()) if (awoken.Add(b)) Send(b, "Awake", null); }

		/// <summary>Calls a message by name, public or private, as Unity does; an exception is printed and play goes on.</summary>
		static void Send(MonoBehaviour b, string message, object arg)
		{
			if (b.destroyed) return;
			Type type = b.GetType();
			if (!methods.TryGetValue((type, message), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
				methods[(type, message)] = m;
			}
			try { m?.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine($"{type.Name}.{message}: {e.InnerException}"); }
		}

		internal static void AddCall(MonoBehaviour b, string method, float delay, float rate) => calls.Add(new Call { behaviour = b, method = method, due = time + delay, rate = rate });

		static void RunCalls()
		{
			for (int guard = 0; guard < 10000; guard++)
			{
				Call next = null;
				foreach (Call c in calls) if (c.due <= time + 1e-6 && (next == null || c.due < next.due)) next = c;
				if (next == null) return;
				if (next.rate > 0) next.due += next.rate; else calls.Remove(next);
				Send(next.behaviour, next.method, null);
			}
		}

		/// <summary>When two enabled colliders start to overlap: OnTriggerEnter if either is a trigger, else OnCollisionEnter.</summary>
		static void Contacts()
		{
			var now = new HashSet<(Collider, Collider)>();
			var cs = Colliders().Select(c => (c, root: c.transform.root, at: c.transform.position, r: c.worldRadius)).OrderBy(x => x.at.x - x.r).ToList();
			for (int i = 0; i < cs.Count; i++)
				for (int j = i + 1; j < cs.Count && cs[j].at.x - cs[j].r < cs[i].at.x + cs[i].r; j++)
				{
					Collider a = cs[i].c, b = cs[j].c;
					if (Vector3.Distance(cs[i].at, cs[j].at) >= cs[i].r + cs[j].r) continue;
					if (ReferenceEquals(cs[i].root, cs[j].root) || Physics.Ignores(a.gameObject.layer, b.gameObject.layer)) continue;
					now.Add((a, b));
					now.Add((b, a));
					if (touching.Contains((a, b))) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					Tell(a, b, trigger);
					Tell(b, a, trigger);
				}
			touching = now;
		}

		static void Tell(Collider self, Collider other, bool trigger)
		{
			foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(m, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? (object)other : new Collision(other.gameObject));
		}

		/// <summary>Clones the original's whole hierarchy with its components' field values; returns the clone's counterpart of the original.</summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = Clone(source, map, null);
			clone.name = source.name + "(Clone)";
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(pair.Key);
						if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
						f.SetValue(pair.Value, v);
					}
			AwakeNew();
			return map[original];
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map, Transform parent)
		{
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			go.transform.parentTransform = parent;
			parent?.children.Add(go.transform);
			foreach (Component c in source.components.Where(c => !(c is Transform))) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children) Clone(child.gameObject, map, go.transform);
			return go;
		}

		/// <summary>Takes effect at the end of the frame, children included, their pending Invokes dropped.</summary>
		internal static void Destroy(Object o) { if (o) toDestroy.Add(o); }

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is Component c) { o.destroyed = true; c.gameObject.components.Remove(c); calls.RemoveAll(x => ReferenceEquals(x.behaviour, o)); return; }
			var go = (GameObject)o;
			go.transform.parent?.children.Remove(go.transform);
			foreach (GameObject g in Hierarchy(go).ToList())
			{
				g.destroyed = true;
				live.Remove(g);
				foreach (Component comp in g.components)
				{
					comp.destroyed = true;
					if (comp is MonoBehaviour b) { started.Remove(b); awoken.Remove(b); }
				}
				calls.RemoveAll(x => ReferenceEquals(x.behaviour.gameObject, g));
			}
		}
	}
}
