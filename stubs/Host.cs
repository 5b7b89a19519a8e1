// Stand-in for the Unity 4 engine (not rebuilt): the host's side. Unity loads scenes, creates the
// objects, calls each script's callbacks by name and feeds input; here a program does that through
// these few members, which Unity itself lacks: register a scene builder or a resource, build and load
// a scene, step frames (or begin one to draw), feed touches and keys, read the log, reset between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// ---- host-side members ----
		public static float frameTime = 0.04f;
		public static event Action<string> Output;
		public static readonly List<string> log = new List<string>();
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => g.activeInHierarchy); } }

		/// <summary>Builds objects as a scene's data: their scripts wake (Awake, OnEnable) only once all are made.</summary>
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			if (building == 0) foreach (GameObject g in objects.ToArray()) foreach (Component c in g.components.ToArray()) Sync(c);
		}
		/// <summary>Takes an object tree out of the scene as an asset (a prefab) that only Instantiate copies.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (Transform t in root.GetComponentsInChildren<Transform>(true)) { t.go.asset = true; objects.Remove(t.go); }
			return root;
		}
		public static void Load(string scene) { Application.LoadLevel(scene); Switch(); }
		public static void Touch(params Touch[] touches)
		{
			Input.touchList = touches;
			if (touches.Length == 0) return;
			Touch t = touches[0];
			Input.mousePosition = t.position;
			Input.mouseDelta = t.deltaPosition;
			Input.mouseDown = t.phase == TouchPhase.Began;
			Input.mouseUp = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
			Input.mouseHeld = !Input.mouseUp;
		}
		public static void Key(KeyCode key) { Input.keys.Add(key); }
		public static void Tilt(Vector3 acceleration) { Input.acceleration = acceleration; }
		public static void Run(float seconds) { for (float t = 0; t < seconds - 1e-4f; t += frameTime) Frame(); }

		/// <summary>What Unity has done before it draws: the next frame begun (its time, and Start for each
		/// script not yet started), then OnGUI, which Unity calls again for each repaint.</summary>
		public static void Draw()
		{
			Begin();
			Paint();
		}

		public static void Frame()
		{
			Begin();
			begun = false;
			// Only Update runs each frame here; FixedUpdate and LateUpdate are never called,
			// unlike in Unity.
			foreach (MonoBehaviour m in Scripts()) if (m.started && Running(m)) Call(m, "Update", null);
			foreach (Pending p in invokes.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList())
			{
				invokes.Remove(p);
				if (!p.owner.destroyed && !Call(p.owner, p.method, null))
					Debug.Log("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
			}
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.destroyed || !c.owner.go.activeInHierarchy) c.done = true;
				else if (c.frame < frameCount && Time.time >= c.resumeAt) Step(c);
				if (c.done) coroutines.Remove(c);
			}
			Triggers();
			Paint();
			Input.touchList = new Touch[0];
			Input.keys.Clear();
			Input.mouseDown = Input.mouseUp = Input.mouseHeld = false;
			Input.mouseDelta = Vector2.zero;
			if (pendingLevel != null) Switch();
		}

		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) if (!g.destroyed) Kill(g);
			objects.Clear(); invokes.Clear(); coroutines.Clear(); touching.Clear(); log.Clear(); GUI.drawn.Clear();
			pendingLevel = null;
			begun = false;
			Application.loadedLevelName = "";
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			PlayerPrefs.values.Clear();
			Input.acceleration = Vector3.zero; Input.mousePosition = Vector3.zero;
			AudioListener.volume = 1;
			// Random starts from the same seed after each reset, unlike Unity, where the sequence
			// differs from run to run.
			Random.rng = new System.Random(1);
			MarketPlace.GoogleIAB.ResetForHost();
			MobileNativeDialog.open = null;
		}

		internal static void Write(string line)
		{
			log.Add(line);
			if (Output != null) Output(line);
		}

		// ---- the engine's own bookkeeping ----
		internal class Pending { public MonoBehaviour owner; public string method; public float due; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingLevel;
		static int building, frameCount;
		static bool begun;
		static HashSet<long> touching = new HashSet<long>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static void Begin()
		{
			if (!begun)
			{
				begun = true;
				frameCount++;
				Time.deltaTime = frameTime * Time.timeScale;
				Time.time += Time.deltaTime;
			}
			for (bool any = true; any; )
			{
				any = false;
				foreach (MonoBehaviour m in Scripts()) if (!m.started && Running(m)) { m.started = any = true; Call(m, "Start", null); }
			}
		}
		static void Paint()
		{
			GUI.drawn.Clear();
			// OnGUI runs once per paint here; Unity calls it at least twice a frame, for layout
			// and for repaint, and again for each input event.
			foreach (MonoBehaviour m in Scripts()) if (m.started && Running(m)) Call(m, "OnGUI", null);
		}

		internal static void Register(GameObject g) { objects.Add(g); }
		static bool Live(GameObject g) { return !g.asset && g.activeInHierarchy; }
		static bool Running(MonoBehaviour m) { return !m.destroyed && m.awoken && m.enabled && Live(m.go); }
		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray()) if (Live(g)) foreach (Component c in g.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		/// <summary>Awake on first activation, then OnEnable or OnDisable as the script starts or stops running.</summary>
		internal static void Notify(Component c) { if (building == 0) Sync(c); }
		static void Sync(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			bool live = !m.destroyed && Live(m.go);
			if (live && !m.awoken) { m.awoken = true; Call(m, "Awake", null); }
			bool on = live && m.enabled;
			if (on != m.notified) { m.notified = on; Call(m, on ? "OnEnable" : "OnDisable", null); }
		}
		internal static void Refresh(GameObject g)
		{
			if (building > 0) return;
			foreach (Component c in g.components.ToArray()) Sync(c);
			foreach (Transform t in g.transform.children.ToArray()) Refresh(t.go);
		}
		internal static void Kill(GameObject g)
		{
			if (g.transform._parent != null) { g.transform._parent.children.Remove(g.transform); g.transform._parent = null; }
			KillTree(g);
		}
		static void KillTree(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (Component c in g.components.ToArray()) { c.destroyed = true; Sync(c); }
			foreach (Transform t in g.transform.children.ToArray()) KillTree(t.go);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
				methods[key] = m;
			}
			return m;
		}
		/// <summary>Calls a script's method by name; an exception is logged and the caller goes on, as in Unity.</summary>
		internal static bool Call(Component c, string name, object arg)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Exception x = e.InnerException; Debug.Log(x.GetType().Name + ": " + x.Message + " (in " + c.GetType().Name + "." + name + ")"); }
			return true;
		}
		internal static void Step(Coroutine c)
		{
			c.frame = frameCount;
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception x) { c.done = true; Debug.Log(x.GetType().Name + ": " + x.Message + " (in coroutine of " + c.owner.GetType().Name + ")"); return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays a coroutine here. Any other yielded value, a nested
			// coroutine or WaitForEndOfFrame included, resumes it on the next frame, where Unity
			// would wait for what was yielded.
			c.resumeAt = w == null ? 0 : Time.time + w.seconds;
		}

		/// <summary>OnTriggerEnter goes to the scripts of both colliders of each pair that starts to overlap.</summary>
		static void Triggers()
		{
			List<Collider> all = new List<Collider>();
			// Every enabled collider on a live object takes part, and no Rigidbody is needed.
			// Unity sends trigger messages only for pairs where at least one collider is a trigger
			// and one side has a Rigidbody.
			foreach (GameObject g in objects) if (Live(g)) all.AddRange(g.components.OfType<Collider>().Where(c => c.enabled));
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (!Overlap(a, b)) continue;
					long key = (long)a.GetInstanceID() << 32 | (uint)b.GetInstanceID();
					now.Add(key);
					if (touching.Contains(key)) continue;
					SendTrigger(a, b);
					SendTrigger(b, a);
				}
			// A pair that stops overlapping is just dropped from the set. No OnTriggerExit or
			// OnTriggerStay is sent, unlike in Unity.
			touching = now;
		}
		static void SendTrigger(Collider to, Collider other)
		{
			foreach (Component c in to.go.components.ToArray())
				if (c is MonoBehaviour && Running((MonoBehaviour)c) && !other.destroyed) Call(c, "OnTriggerEnter", other);
		}
		/// <summary>
		/// Each collider counts as an axis-aligned box around worldCenter with half-sizes extents,
		/// compared axis by axis, where Unity tests the collider's real shape.
		/// </summary>
		static bool Overlap(Collider a, Collider b)
		{
			Vector3 ca = a.worldCenter, cb = b.worldCenter, ea = a.extents, eb = b.extents;
			return Math.Abs(ca.x - cb.x) <= ea.x + eb.x && Math.Abs(ca.y - cb.y) <= ea.y + eb.y && Math.Abs(ca.z - cb.z) <= ea.z + eb.z;
		}

		static void Switch()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in objects.ToArray()) if (!g.destroyed && g.transform.parent == null && !g.keep) Kill(g);
			invokes.RemoveAll(p => p.owner.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			Application.loadedLevelName = name;
			Write("[scene] " + name);
			Build(scenes[name]);
		}

		/// <summary>Instantiate: copies a GameObject tree with its components' field values; references
		/// inside the tree point to the copies.</summary>
		internal static GameObject Clone(GameObject original, Action<GameObject> place)
		{
			// Every instance field of each copied component is copied, private and non-serialized
			// ones included, whereas Unity's Instantiate copies only serialized fields.
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy;
			building++;
			try
			{
				copy = CloneTree(original, null, map);
				copy.name = original.name + "(Clone)";
				foreach (KeyValuePair<Object, Object> pair in map.ToList())
					if (pair.Key is Component && !(pair.Key is Transform))
						for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
							foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
								f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
				if (place != null) place(copy);
			}
			finally { building--; }
			Refresh(copy);
			return copy;
		}
		static GameObject CloneTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject n = new GameObject(g.name) { tag = g.tag, _activeSelf = g._activeSelf };
			map[g] = n;
			map[g.transform] = n.transform;
			n.transform.localPosition = g.transform.localPosition;
			n.transform.localRotation = g.transform.localRotation;
			n.transform.localScale = g.transform.localScale;
			if (parent != null) { n.transform._parent = parent; parent.children.Add(n.transform); }
			foreach (Component c in g.components)
				if (!(c is Transform))
				{
					Component k = (Component)Activator.CreateInstance(c.GetType(), true);
					k.go = n;
					n.components.Add(k);
					map[c] = k;
				}
			foreach (Transform t in g.transform.children) CloneTree(t.go, n.transform, map);
			return n;
		}
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			Object r;
			if (o != null) return map.TryGetValue(o, out r) ? r : o is Material ? new Material((Material)o) : o;
			Array a = v as Array;
			if (a != null)
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			IDictionary d = v as IDictionary;
			if (d != null)
			{
				IDictionary n = (IDictionary)Activator.CreateInstance(v.GetType());
				foreach (DictionaryEntry e in d) n[e.Key] = Remap(e.Value, map);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			return v;
		}
	}
}
