// Stand-in for the Unity engine (UnityEngine): objects, components, transforms and the frame loop
// that the host (examples/Player) drives. Only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o is not null && !o.destroyed; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t)
		{
			if (obj is not null) Host.Doom(obj, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The original must be a component, such as a Transform; a GameObject, which Unity
			// also accepts, fails this cast.
			GameObject copy = Host.Clone(((Component)original).gameObject, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Transform ? copy.transform : copy;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value) { activeSelf = value; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)components.FirstOrDefault(c => c is T); }

		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name && !o.destroyed && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p; rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent is null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent is null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent is null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent is null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	// The host's side of the engine: the scene's objects, the frame loop, level loading and what a frame drew.
	public static class Host
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Func<string, bool> buildScene = name => false;
		public static string loadedScene;
		static float fixedTime, frameTime;
		static readonly List<(Object obj, float time)> doomed = new List<(Object, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, name == "OnTriggerEnter" ? new[] { typeof(Collider) } : Type.EmptyTypes, null);
			return m;
		}

		internal static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m is null) return;
			try { m.Invoke(b, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + message + ": " + e.InnerException.Message); }
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b.enabled && !b.destroyed && !b.gameObject.destroyed);
		}

		public static void Load(string scene)
		{
			if (!buildScene(scene)) Debug.Log("scene " + scene + " is not built by this host; staying in " + loadedScene);
		}

		// Clears the scene before the host builds the next one.
		public static void Clear(string scene)
		{
			foreach (GameObject o in objects.ToList()) Remove(o);
			objects.Clear();
			doomed.Clear();
			loadedScene = scene;
			Camera.main = null;
		}

		static void Remove(GameObject o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			foreach (Component c in o.components)
			{
				if (c is MonoBehaviour b && b.started) Send(b, "OnDestroy");
				c.destroyed = true;
			}
			foreach (Transform child in o.transform.children.ToList()) Remove(child.gameObject);
			o.transform.parent?.children.Remove(o.transform);
			objects.Remove(o);
		}

		internal static void Doom(Object obj, float delay) { doomed.Add((obj, frameTime + delay)); }

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + (parent is null ? "(Clone)" : "")) { tag = original.tag, activeSelf = original.activeSelf };
			copy.components.Clear();
			foreach (Component c in original.components)
			{
				Component d = c is Transform ? copy.transform : c.Copy();
				d.gameObject = copy;
				if (d is Renderer r) r.material = r.material.Copy();
				if (d is MonoBehaviour m) m.started = false;
				copy.components.Add(d);
			}
			if (parent is not null) copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Transform child in original.transform.children.ToList()) Clone(child.gameObject, copy.transform);
			return copy;
		}

		// One frame: Start for new behaviours, fixed steps, Update, LateUpdate, triggers, OnGUI, then
		// the destroys that are due and a level load that a script asked for.
		public static void Frame()
		{
			GUI.BeginFrame();
			bool more = true;
			while (more)
			{
				more = false;
				// Start is the first message a behaviour gets here; Awake and OnEnable, which
				// Unity sends before it, are never sent.
				foreach (MonoBehaviour b in Live().Where(b => !b.started).ToList())
				{
					b.started = more = true;
					Send(b, "Start");
				}
			}
			frameTime += Time.deltaTime;
			while (fixedTime + Time.fixedDeltaTime <= frameTime + 1e-6f)
			{
				fixedTime += Time.fixedDeltaTime;
				foreach (MonoBehaviour b in Live().Where(b => b.started).ToList()) Send(b, "FixedUpdate");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.started).ToList()) if (!b.destroyed) Send(b, "Update");
			foreach (MonoBehaviour b in Live().Where(b => b.started).ToList()) if (!b.destroyed) Send(b, "LateUpdate");
			// Triggers are checked after LateUpdate, whereas Unity sends trigger messages in its
			// physics step, before Update.
			Physics.Triggers();
			// OnGUI runs once a frame here; Unity may call it several times a frame, once for each
			// GUI event.
			foreach (MonoBehaviour b in Live().Where(b => b.started).ToList()) if (!b.destroyed) Send(b, "OnGUI");
			foreach (var d in doomed.Where(d => d.time <= frameTime + 1e-6f).ToList())
			{
				doomed.Remove(d);
				if (d.obj is GameObject g) Remove(g);
				else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			Input.EndFrame();
			string level = Application.pendingLevel;
			Application.pendingLevel = null;
			if (level is not null) Load(level);
		}
	}
}
