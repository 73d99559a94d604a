// Stand-in for the Unity engine (UnityEngine): rendering state, cameras, sound, physics, input, GUI,
// prefs, resources and the application. Only the members that the game's scripts call; what a frame
// draws and plays is recorded for the host to print.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class AudioClip : Object { }

	public class GUIStyle { }

	public class Material
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public void SetTextureOffset(string name, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string name, Vector2 scale) { mainTextureScale = scale; }
		public void SetColor(string name, Color value) { color = value; }
		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		static Camera mainCamera;
		public float fov = 60;
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main
		{
			get
			{
				if (!mainCamera) mainCamera = Host.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
				return mainCamera;
			}
			internal set { mainCamera = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public static List<string> played = new List<string>();
		/// <summary>
		/// Only records the clip's name, or none, for the host's screen command; unlike Unity,
		/// nothing is heard.
		/// </summary>
		public void Play() { played.Add(clip ? clip.name : "none"); }
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal Vector3? last;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Cross(Ray ray, out float distance)
		{
			distance = 0;
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (ray.origin - (transform.position + transform.rotation * center)), d = inv * ray.direction;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] po = { o.x, o.y, o.z }, pd = { d.x, d.y, d.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(pd[i]) < 1e-9f) { if (Math.Abs(po[i]) > half[i]) return false; continue; }
				float t1 = (-half[i] - po[i]) / pd[i], t2 = (half[i] - po[i]) / pd[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || far < 0) return false;
			distance = Math.Max(near, 0);
			return true;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

		// the nearest active, solid box collider that the ray crosses within the distance
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			// Only enabled, non-trigger box colliders count here, with no layers; Unity's Raycast
			// tests every collider type, and triggers too by default.
			return Nearest(ray, maxDistance, null, out hit);
		}

		static bool Nearest(Ray ray, float maxDistance, GameObject except, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (GameObject o in Host.objects.ToList())
			{
				if (o.destroyed || o == except || !o.activeInHierarchy) continue;
				foreach (BoxCollider c in o.components.OfType<BoxCollider>())
					if (c.enabled && !c.isTrigger && c.Cross(ray, out float t) && t <= maxDistance && t < hit.distance)
						hit = new RaycastHit { distance = t, point = ray.origin + ray.direction * t, collider = c };
			}
			return hit.collider is not null;
		}

		// an object with a trigger collider that moved through a collider since the last frame enters it
		internal static void Triggers()
		{
			foreach (GameObject o in Host.objects.ToList())
			{
				Collider trigger = o.components.OfType<Collider>().FirstOrDefault(c => c.isTrigger);
				if (trigger is null || o.destroyed || !o.activeInHierarchy) continue;
				Vector3 now = o.transform.position, from = trigger.last ?? now;
				trigger.last = now;
				if (now == from || !Nearest(new Ray(from, now - from), (now - from).magnitude, o, out RaycastHit hit)) continue;
				// Only the moving object's own behaviours are told; Unity also sends
				// OnTriggerEnter to the object whose collider was entered.
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList()) Host.Send(b, "OnTriggerEnter", hit.collider);
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/30 second a frame, where Unity measures each frame's real length.
		/// </summary>
		public static float deltaTime = 1 / 30f;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Fed by the host: mouse (and touches, which the engine also turns into the mouse) and keys.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static List<Touch> touches = new List<Touch>();
		public static bool buttonDown, buttonUp;
		public static Vector3 pressPosition;
		public static KeyCode keyDown;
		public static string typed;

		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame()
		{
			buttonDown = buttonUp = false;
			keyDown = KeyCode.None;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { position = touches[i].position, phase = TouchPhase.Stationary };
		}
	}

	// Immediate-mode GUI: each call is recorded for this frame; a button is hit when the press of a
	// click fell on it (the first control under it takes the press) and the release of this frame is in it.
	public static class GUI
	{
		public static List<string> drawn = new List<string>();
		static int control, hot = -1, focus = -1;

		internal static void BeginFrame()
		{
			drawn = new List<string>();
			control = 0;
			if (Input.buttonDown) hot = -1;
		}

		static Vector2 Point(Vector3 screen) { return new Vector2(screen.x, Screen.height - screen.y); }

		static bool Control(Rect position)
		{
			int id = control++;
			if (Input.buttonDown && hot < 0 && position.Contains(Point(Input.pressPosition))) hot = id;
			if (!Input.buttonUp || hot != id) return false;
			hot = -1;
			return position.Contains(Point(Input.mousePosition));
		}

		static string Name(Texture t) { return t ? t.name : "null"; }

		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + Name(image) + " " + position); }

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
		{
			drawn.Add("texture " + Name(image) + " " + position + " uv " + texCoords.x.ToString("0.###"));
		}

		public static void Label(Rect position, Texture image) { drawn.Add("label " + Name(image) + " " + position); }

		public static void Label(Rect position, string text) { drawn.Add("label \"" + text + "\" " + position); }

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		/// <summary>
		/// The style is ignored, unlike Unity, which draws the button with it.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add("button \"" + text + "\" " + position);
			return Control(position);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			drawn.Add("button " + Name(image) + " " + position);
			return Control(position);
		}

		public static string TextField(Rect position, string text)
		{
			int id = control;
			Control(position);
			if (Input.buttonDown) focus = position.Contains(Point(Input.pressPosition)) ? id : -1;
			if (focus == id && Input.typed is not null) { text = Input.typed; Input.typed = null; }
			drawn.Add("textfield \"" + text + "\" " + position);
			return text;
		}
	}

	// Kept between runs in a plain text file (the host names it), a line a key: "int KEY VALUE" or "string KEY VALUE".
	public static class PlayerPrefs
	{
		static string file;
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static void Open(string path)
		{
			file = path;
			ints.Clear(); strings.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split(' ', 3);
				if (part.Length < 3) continue;
				if (part[0] == "int") ints[part[1]] = int.Parse(part[2]);
				else strings[part[1]] = part[2];
			}
		}

		static void Save()
		{
			if (file is null) return;
			File.WriteAllLines(file, ints.Select(p => "int " + p.Key + " " + p.Value).Concat(strings.Select(p => "string " + p.Key + " " + p.Value)));
		}

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		/// <summary>
		/// Writes the whole file on every set, where Unity keeps changes in memory until Save or
		/// quitting.
		/// </summary>
		public static void SetInt(string key, int value) { ints[key] = value; Save(); }
		public static string GetString(string key) { return strings.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { strings[key] = value; Save(); }
	}

	// Loads from the Resources folder beside the program: a .png is a Texture, a .wav an AudioClip.
	public static class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			string file = Path.Combine(folder, path);
			if (File.Exists(file + ".png")) return new Texture { name = path };
			if (File.Exists(file + ".wav")) return new AudioClip { name = path };
			return null;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		internal static string pendingLevel;
		public static bool quit;
		public static List<string> opened = new List<string>();

		public static void LoadLevel(string name) { pendingLevel = name; }
		/// <summary>
		/// Only sets the flag that stops the host's input loop; Unity closes the application.
		/// </summary>
		public static void Quit() { quit = true; Debug.Log("Application.Quit"); }
		/// <summary>
		/// Only records and logs the address instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { opened.Add(url); Debug.Log("open " + url); }
	}

	public static class Debug
	{
		public static Action<string> output = Console.WriteLine;
		public static void Log(object message) { output(message?.ToString()); }
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the line in the scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
	}
}
