// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: only the types and
// members that the game's scripts call. Plain, not a renderer: no window, no pixels, no physics and
// no sound output. GUI calls are recorded as the screen, sounds and URLs are written to the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		public static void DontDestroyOnLoad(Object target) {
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}
		public override string ToString() => name;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool kept;
		public readonly List<Component> components = new List<Component>();
		/// <summary>Adds the object to the running scene with a Transform and the given components.</summary>
		public GameObject(string name, params Component[] parts) {
			this.name = name;
			foreach (Component c in parts.Prepend(new Transform())) {
				c.gameObject = this;
				components.Add(c);
			}
			PlayerLoop.objects.Add(this);
		}
		/// <summary>
		/// A defined tag that no object has gives null here as in Unity, but an undefined tag gives
		/// null too, where Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => PlayerLoop.objects.Find(o => o.tag == tag);
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public Transform transform => GetComponent<Transform>();
		public Animation animation => GetComponent<Animation>();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Animation animation => gameObject.animation;
		public ParticleEmitter particleEmitter => gameObject.GetComponent<ParticleEmitter>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public void LookAt(Transform target) {
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			eulerAngles = new Vector3((float)(-Math.Atan2(y, Math.Sqrt(x * x + z * z)) * 180 / Math.PI), (float)(Math.Atan2(x, z) * 180 / Math.PI), 0);
		}
		/// <summary>
		/// Rotate adds each angle to the Euler angles; Unity turns the object about its own axes,
		/// which can give other angles once it is turned about more than one axis.
		/// </summary>
		public void Rotate(float x, float y, float z) {
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance(Vector3 a, Vector3 b) =>
			(float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Holds(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
		// + 0f: an empty bar drawn leftward shows 0, not -0
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.#},{1:0.#},{2:0.#},{3:0.#})", x, y, width + 0f, height);
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class Material { public Texture mainTexture; }
	public class AnimationState { public float speed = 1; }
	public enum TextAnchor { MiddleLeft }
	public enum RuntimePlatform { LinuxPlayer, OSXWebPlayer, WindowsWebPlayer }

	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		/// <summary>
		/// isPlaying stays true until Stop here; in Unity it turns false once the clip finishes.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() {
			isPlaying = true;
			PlayerLoop.log.Add("sound: " + gameObject.name + " plays " + clip);
		}
		public void Stop() {
			isPlaying = false;
			PlayerLoop.log.Add("sound: " + gameObject.name + " stops");
		}
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>
		/// Any clip name gets a new state here; Unity gives null for a clip the Animation lacks.
		/// </summary>
		public AnimationState this[string clip] => states.TryGetValue(clip, out AnimationState s) ? s : states[clip] = new AnimationState();
		internal string played;
		internal int plays;
		public void Play(string clip) {
			played = clip;
			plays++;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class ParticleEmitter : Component { public bool emit; }

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;
	}

	public static class GUI {
		public static bool Button(Rect position, string text, GUIStyle style) {
			PlayerLoop.Draw("Button", position, text, style);
			if (PlayerLoop.click is float[] p && position.Holds(p[0], p[1])) {
				PlayerLoop.click = null;
				return true;
			}
			return false;
		}
		public static void Label(Rect position, string text) => PlayerLoop.Draw("Label", position, text, null);
		public static void Label(Rect position, string text, GUIStyle style) => PlayerLoop.Draw("Label", position, text, style);
		public static void Label(Rect position, Texture image) => PlayerLoop.Draw("Label", position, "texture " + image, null);
		public static void Box(Rect position, string text, GUIStyle style) => PlayerLoop.Draw("Box", position, text, style);
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		/// <summary>min included, max excluded, as in Unity.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
		/// <summary>
		/// This float Range never returns max; Unity's float Range can.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Input {
		internal static readonly HashSet<string> held = new HashSet<string>(), released = new HashSet<string>();
		/// <summary>
		/// Any key name is accepted here; Unity throws for a name it does not know.
		/// </summary>
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyUp(string name) => released.Contains(name);
	}

	public static class Debug {
		public static void Log(object message) => PlayerLoop.log.Add("log: " + message);
	}

	public static class Application {
		/// <summary>A desktop player here; a test may make it a web player.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string srcValue = "";
		public static string absoluteURL = "";
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => PlayerLoop.pending = name;
		public static void OpenURL(string url) => PlayerLoop.log.Add("open URL: " + url);
		public static void ExternalEval(string script) => PlayerLoop.log.Add("page eval: " + script);
		public static void ExternalCall(string function, params object[] args) =>
			PlayerLoop.log.Add("page call: " + function + "(" + string.Join(", ", args) + ")");
	}

	/// <summary>Ints kept in memory; Save writes them to a text file that is read back on the next start.</summary>
	public static class PlayerPrefs {
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> Prefs => prefs ??= File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(f => f[0], f => int.Parse(f[1]))
			: new Dictionary<string, int>();
		/// <summary>Reads the prefs from this file from now on, as a player started anew would.</summary>
		public static void Open(string file) {
			path = file;
			prefs = null;
		}
		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static int GetInt(string key) => Prefs.TryGetValue(key, out int value) ? value : 0;
		public static void DeleteKey(string key) => Prefs.Remove(key);
		public static void Save() => File.WriteAllLines(path, Prefs.Select(p => p.Key + "\t" + p.Value));
	}
}
