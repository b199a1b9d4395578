// The host side of the engine stand-in, used by player/ and tests/ only: level builders and loading, the frame loop (script messages, physics, coroutines, tweens), touches, pause and quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		public static RuntimePlatform Platform { get; set; } = RuntimePlatform.WindowsEditor;

		internal static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Object> doomed = new List<Object>();
		static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static Dictionary<(Type, string), (MethodInfo, int)> methods = new Dictionary<(Type, string), (MethodInfo, int)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static bool building, inFrame;
		static int pendingLevel = -1, taps;
		static double clock, fixedClock;
		static float lastTap = -10;

		public static void RegisterLevel(int level, Action build) { levels[level] = build; }

		public static void Reset() {
			foreach (GameObject g in objects.ToArray()) {
				if (g.transform._parent == null) {
					DestroyNow(g);
				}
			}
			objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			global::iTween.tweens.Clear();
			Input.touches = new Touch[0];
			pendingLevel = -1;
			clock = fixedClock = 0;
			Time.time = 0;
			Time.frameCount = 0;
			lastTap = -10;
		}

		public static void Start(int level) { Load(level); }

		public static void Frame() {
			if (pendingLevel >= 0) {
				Load(pendingLevel);
			}
			inFrame = true;
			Time.frameCount++;
			clock += 1.0 / 60;
			while (fixedClock + 0.02 <= clock + 1e-9) {
				fixedClock += 0.02;
				Time.time = (float)fixedClock;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("Start");
				Broadcast("FixedUpdate");
				PhysicsStep();
			}
			Time.time = (float)clock;
			Time.deltaTime = 1f / 60;
			Broadcast("Start");
			Broadcast("Update");
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.done && c.owner && c.Ready()) {
					c.Advance();
				}
			}
			coroutines.RemoveAll(c => c.done || !c.owner);
			global::iTween.Run(Time.deltaTime);
			Object[] due = doomed.ToArray();
			doomed.Clear();
			foreach (Object d in due) {
				DestroyNow(d);
			}
			inFrame = false;
		}

		public static void Step(float seconds) {
			for (int n = Math.Max(1, (int)Math.Round(seconds * 60)); n > 0; n--) {
				Frame();
			}
		}

		public static void Tap(Vector2 screenPoint) {
			float now = (float)(clock + 1.0 / 60);
			taps = now - lastTap <= 0.5f ? taps + 1 : 1;
			lastTap = now;
			TouchFrame(screenPoint, TouchPhase.Began, taps);
			TouchFrame(screenPoint, TouchPhase.Ended, taps);
			Input.touches = new Touch[0];
		}

		public static void Swipe(Vector2 from, Vector2 to) {
			TouchFrame(from, TouchPhase.Began, 1);
			for (int i = 1; i <= 3; i++) {
				TouchFrame(Vector2.Lerp(from, to, i / 3f), TouchPhase.Moved, 1);
			}
			TouchFrame(to, TouchPhase.Ended, 1);
			Input.touches = new Touch[0];
		}

		public static void Pause() { SendAll("OnApplicationPause", true); }

		public static void Resume() { SendAll("OnApplicationPause", false); }

		public static void Quit() { SendAll("OnApplicationQuit", null); }

		public static GameObject Prefab(GameObject go) {
			go.prefab = true;
			go.transform.SetParent(null);
			return go;
		}

		public static List<GameObject> Objects() { return objects.FindAll(g => !g.transform.root.go.prefab); }

		static void TouchFrame(Vector2 position, TouchPhase phase, int tapCount) {
			Input.touches = new Touch[] { new Touch { position = position, phase = phase, tapCount = tapCount } };
			Frame();
		}

		static void SendAll(string message, object arg) {
			foreach (GameObject g in objects.ToArray()) {
				g.SendMessage(message, arg);
			}
		}

		// As in the engine, a requested level loads between frames, never inside the caller.
		internal static void LoadLevel(int level) { pendingLevel = level; }

		// Destroys all but the DontDestroyOnLoad objects, builds the level, then Awake and OnEnable in creation order.
		static void Load(int level) {
			pendingLevel = -1;
			foreach (GameObject g in objects.ToArray()) {
				if (g.transform._parent == null && !g.ddol) {
					DestroyNow(g);
				}
			}
			Application.loadedLevel = level;
			building = true;
			try {
				levels[level]();
			} finally {
				building = false;
			}
			foreach (GameObject g in objects.ToArray()) {
				Wake(g, false);
			}
		}

		// Start (on scripts not yet started) or a frame message, on the scripts of the active objects.
		static void Broadcast(string message) {
			bool start = message == "Start";
			for (int i = 0; i < objects.Count; i++) {
				GameObject g = objects[i];
				for (int j = 0; j < g.components.Count; j++) {
					var s = g.components[j] as MonoBehaviour;
					if (s != null && s.awoken && s.started != start && g.activeInHierarchy) {
						s.started = true;
						Send(s, message, null);
					}
				}
			}
		}

		// Velocities move the bodies; overlapping boxes get OnTriggerStay2D, and OnTriggerExit2D once they part.
		static void PhysicsStep() {
			var colliders = new List<Collider2D>();
			foreach (GameObject g in objects) {
				if (!g.activeInHierarchy) {
					continue;
				}
				Rigidbody2D body2D = g.GetComponent<Rigidbody2D>();
				if (body2D != null) {
					g.transform.position += (Vector3)(body2D.velocity * Time.fixedDeltaTime);
				}
				// Only velocity moves a body here: unlike Unity, no gravity, drag or collision
				// response is applied.
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body != null) {
					g.transform.position += body.velocity * Time.fixedDeltaTime;
				}
				foreach (Component c in g.components) {
					if (c is Collider2D) {
						colliders.Add((Collider2D)c);
					}
				}
			}
			Bounds[] boxes = colliders.ConvertAll(c => c.bounds).ToArray();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Length; i++) {
				for (int j = i + 1; j < boxes.Length; j++) {
					Bounds a = boxes[i], b = boxes[j];
					// Any two 2D colliders on different objects count, and OnTriggerEnter2D is
					// never sent; Unity sends Enter on first contact, and only when one collider
					// is a trigger and a Rigidbody2D is involved.
					if (colliders[i].go != colliders[j].go && a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y) {
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			foreach ((Collider2D, Collider2D) pair in now) {
				pair.Item1.go.SendMessage("OnTriggerStay2D", pair.Item2);
				pair.Item2.go.SendMessage("OnTriggerStay2D", pair.Item1);
			}
			foreach ((Collider2D, Collider2D) pair in touching) {
				if (!now.Contains(pair)) {
					pair.Item1.go.SendMessage("OnTriggerExit2D", pair.Item2);
					pair.Item2.go.SendMessage("OnTriggerExit2D", pair.Item1);
				}
			}
			touching = now;
		}

		internal static void Destroy(Object obj) {
			if (!obj) {
				return;
			}
			// Outside a frame the object goes at once, while Unity always delays destruction until
			// after the current update loop.
			if (inFrame) {
				doomed.Add(obj);
			} else {
				DestroyNow(obj);
			}
		}

		/// <summary>
		/// Unity would also call OnDestroy on the destroyed scripts; this stub never sends it.
		/// </summary>
		static void DestroyNow(Object obj) {
			if (!obj) {
				return;
			}
			if (obj is Component) {
				var c = (Component)obj;
				var s = c as MonoBehaviour;
				if (s != null && s.awoken && c.go.activeInHierarchy) {
					Send(s, "OnDisable", null);
				}
				c.go.components.Remove(c);
			} else if (obj is GameObject) {
				var g = (GameObject)obj;
				List<GameObject> tree = Tree(g);
				foreach (GameObject x in tree) {
					if (x.activeInHierarchy) {
						Sleep(x);
					}
				}
				if (g.transform._parent != null) {
					g.transform._parent.children.Remove(g.transform);
				}
				foreach (GameObject x in tree) {
					foreach (Component c in x.components) {
						c.destroyed = true;
					}
					x.destroyed = true;
					objects.Remove(x);
				}
			}
			obj.destroyed = true;
		}

		internal static List<GameObject> Tree(GameObject g) {
			var list = new List<GameObject> { g };
			for (int i = 0; i < list.Count; i++) {
				foreach (Transform t in list[i].transform.children) {
					list.Add(t.go);
				}
			}
			return list;
		}

		// Runs an activity change of g's hierarchy, then wakes what became active and disables what became inactive.
		internal static void Change(GameObject g, Action change) {
			List<GameObject> tree = Tree(g);
			List<bool> was = tree.ConvertAll(x => x.activeInHierarchy);
			change();
			for (int i = 0; i < tree.Count; i++) {
				bool now = tree[i].activeInHierarchy;
				if (now && !was[i]) {
					Wake(tree[i], true);
				} else if (was[i] && !now) {
					Sleep(tree[i]);
				}
			}
		}

		// Awake once and OnEnable on g's new scripts (enable: on the awake ones too), when g is active and no level is being built.
		internal static void Wake(GameObject g, bool enable) {
			foreach (Component c in g.components.ToArray()) {
				var s = c as MonoBehaviour;
				if (building || s == null || s.destroyed || !g.activeInHierarchy) {
					continue;
				}
				bool fresh = !s.awoken;
				if (fresh) {
					s.awoken = true;
					Send(s, "Awake", null);
				}
				if ((fresh || enable) && g.activeInHierarchy) {
					Send(s, "OnEnable", null);
				}
			}
		}

		static void Sleep(GameObject g) {
			foreach (Component c in g.components.ToArray()) {
				var s = c as MonoBehaviour;
				if (s != null && s.awoken) {
					Send(s, "OnDisable", null);
				}
			}
			StopCoroutines(c => c.owner.go == g);
		}

		/// <summary>
		/// The routine starts even when the owner's object is inactive, where Unity logs an error
		/// and does not start it.
		/// </summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			coroutines.Add(c);
			c.Advance();
			return c;
		}

		internal static void StopCoroutines(Predicate<Coroutine> match) {
			foreach (Coroutine c in coroutines) {
				if (match(c)) {
					c.done = true;
				}
			}
		}

		// Calls a script's method by name, private too: with arg when it takes one parameter. An exception is printed.
		internal static void Send(MonoBehaviour s, string name, object arg) {
			(MethodInfo, int) m;
			if (!methods.TryGetValue((s.GetType(), name), out m)) {
				for (Type t = s.GetType(); m.Item1 == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (x.Name == name && x.GetParameters().Length <= 1) {
							m = (x, x.GetParameters().Length);
						}
					}
				}
				methods[(s.GetType(), name)] = m;
			}
			if (m.Item1 == null) {
				return;
			}
			try {
				m.Item1.Invoke(s, BindingFlags.DoNotWrapExceptions, null, m.Item2 == 0 ? null : new object[] { arg }, null);
			} catch (Exception e) {
				Report(e, s.GetType().Name + "." + name);
			}
		}

		internal static void Report(Exception e, string where) {
			Console.WriteLine(e.GetType().Name + ": " + e.Message.Replace('\n', ' ') + " (" + where + ")");
		}
	}
}
