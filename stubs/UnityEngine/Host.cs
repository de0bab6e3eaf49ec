// Not part of Unity: the host that plays the engine's part. It keeps the scene's objects,
// registers the scene builders and loads scenes, runs frames (Start, fixed steps with physics,
// Update, OnGUI, destroys, a pending LoadLevel) and feeds the typed commands of the README, which
// stand in for the touch screen and the display. Everything the stand-ins print goes to Out and
// to Log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

namespace StandIn
{
	public static class Host
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<GameObject> objects = new List<GameObject>();
		static HashSet<GameObject> kept = new HashSet<GameObject>();
		static List<UnityEngine.Object> doomed = new List<UnityEngine.Object>();
		static List<MonoBehaviour> waking;
		static string pendingLoad;
		static double fixedClock;

		public static TextWriter Out = Console.Out;
		public static List<string> Log = new List<string>();
		public static bool Quitting { get; private set; }

		public static void Print(string line)
		{
			Log.Add(line);
			Out.WriteLine(line);
		}

		public static void Register(string scene, Action build) { scenes[scene] = build; }

		// A new run of the program: the settings from the environment, no objects, no state.
		public static void Reset()
		{
			DestroyNow(objects.Cast<UnityEngine.Object>().ToList());
			objects = new List<GameObject>();
			kept = new HashSet<GameObject>();
			doomed = new List<UnityEngine.Object>();
			pendingLoad = null;
			fixedClock = 0;
			Quitting = false;
			Log = new List<string>();
			Time.timeScale = 1;
			Time.frames = 0;
			Input.EndFrame();
			GUI.drawn.Clear();
			GUI.pressedButton = GUI.typedText = null;
			Physics.Reset();
			UnityPlayer.Reset();
			RankingServer.Reset();
			ADGUnitySDK.Reset();
			Application.language = Environment.GetEnvironmentVariable("UNITY_LANGUAGE") == "Japanese" ? SystemLanguage.Japanese : SystemLanguage.English;
			Application.offline = Environment.GetEnvironmentVariable("UNITY_OFFLINE") == "1";
			string seed = Environment.GetEnvironmentVariable("UNITY_SEED");
			UnityEngine.Random.generator = string.IsNullOrEmpty(seed) ? new System.Random() : new System.Random(int.Parse(seed));
			PlayerPrefs.Open(Environment.GetEnvironmentVariable("UNITY_PREFS") ?? "PlayerPrefs.txt");
		}

		// ---- objects ----

		static GameObject Root(GameObject go)
		{
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			return go;
		}

		static IEnumerable<GameObject> Hierarchy(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject g in Hierarchy(child.gameObject)) yield return g;
		}

		public static bool IsLive(GameObject go) { return !go.prefab && !go.destroyed && go.activeInHierarchy; }

		static bool IsLive(MonoBehaviour b) { return b.enabled && !b.destroyed && IsLive(b.gameObject); }

		internal static List<T> Live<T>() where T : Component
		{
			var list = new List<T>();
			foreach (GameObject go in objects)
				if (IsLive(go))
					foreach (Component c in go.components)
						if (c is T t && !c.destroyed) list.Add(t);
			return list;
		}

		// A prefab is kept out of the scene: it gets no messages until it is instantiated.
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in Hierarchy(go)) g.prefab = true;
			return go;
		}

		// The first live object of that name.
		public static GameObject Find(string name) { return objects.Find(g => g.name == name && IsLive(g)); }

		internal static void Added(GameObject go)
		{
			foreach (GameObject g in Hierarchy(go))
			{
				objects.Add(g);
				foreach (Component c in g.components) ComponentAdded(c);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (!(c is MonoBehaviour b)) return;
			if (waking != null) waking.Add(b);
			else if (IsLive(b.gameObject)) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			if (b.awoken || b.destroyed || b.gameObject.prefab) return;
			b.awoken = true;
			Messages.Send(b, "Awake");
			if (b.enabled && !b.destroyed) Messages.Send(b, "OnEnable");
		}

		// The object and those below it that are active themselves went live or stopped being live.
		// While a scene is built, the load wakes what is live at its end.
		internal static void LiveChanged(GameObject go, bool live)
		{
			if (waking != null) return;
			foreach (GameObject g in Hierarchy(go).ToList())
			{
				bool active = true;
				for (GameObject a = g; a != go; a = a.transform.parent.gameObject) active &= a.activeSelf;
				if (!active) continue;
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour b && b.enabled)
					{
						if (!live) { if (b.awoken) Messages.Send(b, "OnDisable"); }
						else if (!b.awoken) Wake(b);
						else Messages.Send(b, "OnEnable");
					}
			}
		}

		internal static void KeepOnLoad(UnityEngine.Object o)
		{
			kept.Add(Root(o as GameObject ?? ((Component)o).gameObject));
		}

		internal static void Destroy(UnityEngine.Object o)
		{
			if (o != null && !doomed.Contains(o)) doomed.Add(o);
		}

		static bool Doomed(Component c)
		{
			for (Transform t = c.transform; t != null; t = t.parent)
				if (doomed.Contains(t.gameObject)) return true;
			return doomed.Contains(c);
		}

		static void DestroyNow(List<UnityEngine.Object> list)
		{
			foreach (UnityEngine.Object o in list)
			{
				if (o.destroyed) continue;
				if (o is Component c && !(o is Transform))
				{
					// Only OnDisable is sent before a behaviour is marked destroyed. Unity also
					// calls OnDestroy, which nothing here sends, whether a single component, the
					// objects of a destroyed GameObject or those of an unloaded scene are
					// destroyed.
					if (c is MonoBehaviour b && b.awoken && IsLive(b)) Messages.Send(b, "OnDisable");
					c.destroyed = true;
					c.gameObject.components.Remove(c);
					continue;
				}
				GameObject go = o as GameObject ?? ((Component)o).gameObject;
				if (go.destroyed) continue;
				if (IsLive(go)) LiveChanged(go, false);
				go.transform.SetParent(null);
				foreach (GameObject g in Hierarchy(go).ToList())
				{
					g.destroyed = true;
					foreach (Component gc in g.components) gc.destroyed = true;
					objects.Remove(g);
				}
			}
		}

		// ---- scenes and frames ----

		internal static void LoadLevel(string name) { pendingLoad = name; }
		internal static void Quit() { Quitting = true; }

		public static void Load(string scene)
		{
			if (!scenes.TryGetValue(scene, out Action build))
			{
				Debug.LogError("Level '" + scene + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			DestroyNow(objects.Where(g => g.transform.parent == null && !kept.Contains(g)).Cast<UnityEngine.Object>().ToList());
			waking = new List<MonoBehaviour>();
			try { build(); }
			finally
			{
				List<MonoBehaviour> list = waking;
				waking = null;
				foreach (MonoBehaviour b in list) if (IsLive(b.gameObject)) Wake(b);
			}
		}

		internal static void ScriptError(MonoBehaviour b, string message, Exception e)
		{
			Print("error: " + e.GetType().Name + " in " + b.GetType().Name + "." + message + ": " + e.Message);
		}

		static void Run(string message, bool onlyReceivers = false)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && IsLive(b) && !(onlyReceivers && !Messages.Has(b, message)))
					{
						StartIfNew(b);
						if (IsLive(b)) Messages.Send(b, message);
					}
		}

		static void StartIfNew(MonoBehaviour b)
		{
			if (b.started || Doomed(b)) return;
			b.started = true;
			Messages.Send(b, "Start");
		}

		// Start for the components that have not started yet.
		static void StartNew()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && IsLive(b)) StartIfNew(b);
		}

		static void Frame()
		{
			Time.frames++;
			StartNew();
			fixedClock += Time.fixedDeltaTime * Time.timeScale;
			while (fixedClock >= Time.fixedDeltaTime - 1e-6)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				Run("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			Run("Update");
			GUI.drawing = new List<string>();
			// OnGUI runs once a frame here, while Unity calls it once per GUI event, so at least a
			// layout pass and a repaint pass each frame.
			Run("OnGUI", true);
			GUI.drawn = GUI.drawing;
			List<UnityEngine.Object> list = doomed;
			doomed = new List<UnityEngine.Object>();
			DestroyNow(list);
			Input.EndFrame();
			if (pendingLoad != null)
			{
				string scene = pendingLoad;
				pendingLoad = null;
				Load(scene);
			}
		}

		public static void Step(int frames)
		{
			for (int i = 0; i < frames && !Quitting; i++) Frame();
		}

		// ---- the typed commands ----

		public static void Run(TextReader input)
		{
			string line;
			while (!Quitting && (line = input.ReadLine()) != null) Execute(line);
		}

		static object Value(string text)
		{
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
			if (bool.TryParse(text, out bool b)) return b;
			return text;
		}

		// Runs one command line.
		public static void Execute(string line)
		{
			string[] word = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			string rest = word.Length > 1 ? word[1].Trim().Trim('"') : "";
			switch (word.Length == 0 ? "" : word[0])
			{
				case "": break;
				case "quit": Quitting = true; break;
				case "step": Step(rest == "" ? 1 : int.Parse(rest)); break;
				case "tap":
				{
					string[] p = rest.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
					GameObject target = p.Length > 1 ? Find(p[0]) : null;
					if (target == null) { Print("no live object named " + (p.Length > 0 ? p[0] : "")); break; }
					StartNew();
					target.SendMessage(p[1], p.Length > 2 ? Value(p[2]) : null);
					break;
				}
				case "key":
				{
					if (!Enum.TryParse(rest, true, out KeyCode key)) { Print("unknown key " + rest); break; }
					Input.down.Add(key);
					Step(1);
					Input.up.Add(key);
					Step(1);
					break;
				}
				case "mouse":
				{
					string[] p = rest.Split(' ');
					Input.mousePosition = new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture), 0);
					bool down = p.Length > 2 && p[2] == "down";
					Input.mouseDown = down;
					Input.mouseUp = !down;
					Step(1);
					break;
				}
				case "gui":
					GUI.pressedButton = rest;
					Step(1);
					if (GUI.pressedButton != null) Print("no GUI button \"" + rest + "\"");
					GUI.pressedButton = null;
					break;
				case "type":
					GUI.typedText = rest;
					Step(1);
					if (GUI.typedText != null) Print("no GUI text field");
					GUI.typedText = null;
					break;
				case "show": Show(rest); break;
				default: Print("unknown command " + word[0]); break;
			}
		}

		// Each live object that draws, inside the main camera's view and not fully transparent, then
		// what the last OnGUI drew.
		static void Show(string filter)
		{
			Camera camera = Camera.main;
			foreach (GameObject go in objects.ToArray())
			{
				Renderer r = go.renderer;
				if (!IsLive(go) || r == null || !r.enabled || !go.name.Contains(filter)) continue;
				Vector3 p = go.transform.position;
				if (camera != null && (Math.Abs(p.x - camera.transform.position.x) > camera.orthographicSize * Screen.width / Screen.height ||
				                       Math.Abs(p.y - camera.transform.position.y) > camera.orthographicSize)) continue;
				string what;
				float alpha;
				if (go.GetComponent<TextMesh>() is TextMesh t) { what = "\"" + t.text + "\""; alpha = r.sharedMaterial?.color.a ?? 1; }
				else if (go.GetComponent<tk2dTextMesh>() is tk2dTextMesh tt) { what = "\"" + tt.text + "\""; alpha = tt.color.a; }
				else if (go.GetComponent<tk2dSprite>() is tk2dSprite s) { what = s.SpriteName; alpha = s.color.a; }
				else { what = r.sharedMaterial?.name ?? "-"; alpha = r.sharedMaterial?.color.a ?? 1; }
				if (alpha <= 0) continue;
				Vector3 scale = go.transform.lossyScale, e = go.transform.eulerAngles;
				string size = scale.x == scale.y ? (scale.x == 1 ? "" : " s=" + F(scale.x, "F2")) : " s=" + F(scale.x, "F2") + "," + F(scale.y, "F2");
				string turn = string.Join(",", new[] { e.x, e.y, e.z }.Select(a => F((float)Math.Round(a) % 360, "F0")));
				Print(go.name + " " + F(p.x, "F1") + " " + F(p.y, "F1") + " " + what + (alpha < 1 ? " a=" + F(alpha, "F2") : "") + size +
				      (turn == "0,0,0" ? "" : " r=" + turn));
			}
			if (filter == "")
				foreach (string g in GUI.drawn) Print("gui " + g);
		}

		static string F(float value, string format) { return value.ToString(format, CultureInfo.InvariantCulture); }
	}
}
