// Stand-in for the Unity player's loop: scene loads, the scripts' messages found by name (public
// or not), frames at a fixed time step, keys, the mouse, and the GUI calls of the last frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerLoop {
		/// <summary>Builders of the scenes' objects by scene name, set by the player.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> log = new List<string>();
		public static readonly List<string> gui = new List<string>();
		public static string scene;
		public const float frameTime = 0.02f;
		internal static string pending;
		internal static float[] click;
		static float mouseX = -1, mouseY = -1;
		static bool press, release;
		static GameObject hovered, pressed;

		/// <summary>Starts the player anew at a scene: no objects, no log, no keys or mouse.</summary>
		public static void Start(string name) {
			objects.Clear();
			log.Clear();
			Input.held.Clear();
			pending = null;
			mouseX = mouseY = -1;
			Load(name);
		}

		/// <summary>Ends the old scene's objects but those kept by DontDestroyOnLoad, then builds the new one.</summary>
		public static void Load(string name) {
			foreach (GameObject o in objects.Where(o => !o.kept).ToList()) {
				objects.Remove(o);
				Send(o, "OnDestroy");
			}
			hovered = pressed = null;
			scene = name;
			log.Add("scene: " + name);
			int first = objects.Count;
			scenes[name]();
			foreach (GameObject o in objects.Skip(first).ToList())
				Send(o, "Awake");
		}

		public static void Frame() {
			Time.deltaTime = frameTime;
			List<GameObject> now = objects.ToList();
			foreach (MonoBehaviour s in now.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => !s.started).ToList()) {
				s.started = true;
				Call(s, "Start");
			}
			Mouse();
			foreach (GameObject o in now) Send(o, "FixedUpdate");
			foreach (GameObject o in now) Send(o, "Update");
			gui.Clear();
			foreach (GameObject o in now) Send(o, "OnGUI");
			click = null;
			Input.released.Clear();
			if (pending != null) {
				string next = pending;
				pending = null;
				Load(next);
			}
		}

		public static void Run(float seconds) {
			for (float t = 0; t < seconds - frameTime / 2; t += frameTime)
				Frame();
		}

		public static void Move(float x, float y) {
			mouseX = x;
			mouseY = y;
			Frame();
		}

		/// <summary>
		/// Press and release at a point: OnMouseDown/Up on the GUITexture there, and a GUI.Button there
		/// returns true; then a frame more, so that the screen shows what the click led to.
		/// </summary>
		public static void Click(float x, float y) {
			mouseX = x;
			mouseY = y;
			press = true;
			Frame();
			release = true;
			click = new[] { x, y };
			Frame();
			Frame();
		}

		/// <summary>Holds a key for some seconds (at least a frame), releases it, then runs a frame more.</summary>
		public static void Key(string name, float seconds) {
			Input.held.Add(name);
			Run(Math.Max(seconds, frameTime));
			Input.held.Remove(name);
			Input.released.Add(name);
			Frame();
			Frame();
		}

		/// <summary>What a web page's SendMessage does: calls the method with the text on the named object's scripts.</summary>
		public static void SendMessage(string objectName, string method, string text) {
			GameObject target = objects.Find(o => o.name == objectName);
			if (target == null)
				log.Add("no object named " + objectName);
			else
				Send(target, method, text);
		}

		static void Mouse() {
			GameObject over = objects.Find(o => o.GetComponent<GUITexture>() is GUITexture g && g.pixelInset.Holds(mouseX, mouseY));
			if (over != hovered) {
				if (hovered != null) Send(hovered, "OnMouseExit");
				hovered = over;
				if (over != null) Send(over, "OnMouseEnter");
			}
			if (press) {
				press = false;
				pressed = over;
				if (over != null) Send(over, "OnMouseDown");
			}
			if (release) {
				release = false;
				if (pressed != null) Send(pressed, "OnMouseUp");
				pressed = null;
			}
		}

		internal static void Draw(string kind, Rect position, string text, GUIStyle style) {
			gui.Add(kind + " " + position + " \"" + text + "\"" + (style == null || style.name == "" ? "" : " [" + style.name + "]"));
		}

		/// <summary>The screen: the last frame's GUI calls, then each GUITexture and Renderer with its texture and
		/// each Animation that played.</summary>
		public static List<string> Screen() {
			List<string> lines = gui.ToList();
			foreach (GameObject o in objects) {
				if (o.GetComponent<GUITexture>() is GUITexture g)
					lines.Add("GUITexture " + o.name + " " + g.pixelInset + " " + g.texture);
				if (o.GetComponent<Renderer>() is Renderer r)
					lines.Add("Renderer " + o.name + " " + r.material.mainTexture + (r.enabled ? "" : " (hidden)"));
				if (o.animation is Animation a && a.played != null)
					lines.Add("Animation " + o.name + " played " + a.played + " " + a.plays + " times, at speed " + a[a.played].speed);
			}
			return lines;
		}

		static void Send(GameObject o, string message, params object[] args) {
			foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToList())
				Call(s, message, args);
		}

		static void Call(MonoBehaviour script, string message, params object[] args) {
			MethodInfo method = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
			try {
				method?.Invoke(script, args);
			}
			catch (TargetInvocationException e) {
				// Unity logs a script's exception and goes on with the frame.
				log.Add("exception in " + script.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}
	}
}
