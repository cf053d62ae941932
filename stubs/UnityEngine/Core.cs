// Stand-in for the Unity engine's core (objects, components, transforms, the message loop, coroutines, scenes,
// time, input, screen, PlayerPrefs, Resources): plain, so that the game's scripts run without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (o) Host.destroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
		public static void DontDestroyOnLoad(Object o)
		{
			var go = o as GameObject ?? (o as Component)?.gameObject;
			if (go) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate(Object original) { return Host.Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, Tuple.Create(position, rotation)); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Host.Clone(original, Tuple.Create(position, rotation)); }

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Host.Live().SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true, keep, isAsset;
		string objectTag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public int layer { get; set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !active) return false;
				var p = transform.parent;
				return p != null ? p.gameObject.activeInHierarchy : !isAsset;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			Host.ActivationChanged(this, was);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => req.type.IsInstanceOfType(c))) AddComponent(req.type);
			var comp = (Component)Activator.CreateInstance(type);
			Attach(comp);
			if (comp is MonoBehaviour mb && activeInHierarchy) Host.Wake(mb);
			return comp;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }

		public void SendMessage(string methodName) { Host.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			bool any = false;
			for (var t = transform; t != null; t = t.parent)
				any |= Host.Send(t.gameObject, methodName, null, false, SendMessageOptions.DontRequireReceiver);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string path)
		{
			var parts = path.Split('/');
			bool rooted = path.StartsWith("/");
			var names = parts.Where(p => p.Length > 0).ToArray();
			if (names.Length == 0) return null;
			foreach (var g in Host.Live())
			{
				var t = g.transform;
				int i = names.Length - 1;
				while (i >= 0 && t != null && t.name == names[i]) { t = t.parent; i--; }
				if (i < 0 && (!rooted || t == null)) return g;
			}
			return null;
		}
		/// <summary>
		/// This returns null when no live object has the tag, whatever the tag is. Unity throws
		/// instead for a tag that is not defined in its tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.Live().FirstOrDefault(g => g.tag == tag); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(transform, found, true);
			return found.ToArray();
		}
		static void Collect<T>(Transform t, List<T> found, bool self)
		{
			// The starting object is collected even when it is inactive. Unity's
			// GetComponentsInChildren without includeInactive leaves out components on every
			// inactive object, the starting one included. Below the start, an inactive child stops
			// the walk into its whole subtree.
			if (!self && !t.gameObject.activeSelf) return;
			found.AddRange(t.gameObject.components.OfType<T>());
			foreach (var child in t.children) Collect(child, found, false);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && mb.awoken)
					Host.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, at = Time.time + time }); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, at = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			var m = Host.FindMethod(GetType(), methodName, 0);
			return m == null ? null : StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
		public void StopCoroutine(Coroutine routine) { Host.routines.RemoveAll(r => r.handle == routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		/// <summary>
		/// The scales are multiplied axis by axis and the parents' rotations are ignored. So under
		/// a rotated, non-uniformly scaled parent this differs from Unity's lossyScale, and so does
		/// the local scale that SetParent derives from it.
		/// </summary>
		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void SetParent(Transform newParent)
		{
			if (newParent == parentTransform) return;
			bool was = gameObject.activeInHierarchy;
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			position = pos;
			rotation = rot;
			var ps = newParent == null ? Vector3.one : newParent.lossyScale;
			localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			Host.ActivationChanged(gameObject, was);
		}
		static float Div(float a, float b) { return b == 0 ? a : a / b; }

		public Vector3 TransformPoint(Vector3 p)
		{
			var v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? v : parentTransform.TransformPoint(v);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			if (parentTransform != null) p = parentTransform.InverseTransformPoint(p);
			var v = Quaternion.Inverse(localRotation) * (p - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Transform target) { LookAt(target, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp)
		{
			var dir = target.position - position;
			if (dir.magnitude > 0) rotation = Quaternion.LookRotation(dir, worldUp);
		}

		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { internal bool done; }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	internal interface IWait { bool Done { get; } }
	public class AsyncOperation : YieldInstruction, IWait
	{
		internal string scene;
		internal float startedAt;
		internal bool done;
		public float progress { get; internal set; }
		bool IWait.Done { get { return done; } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public enum KeyCode { None, O, P, RightShift, RightControl }

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		internal static HashSet<string> buttons = new HashSet<string>();
		internal static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }
		public static bool multiTouchEnabled { get; set; } = true;
		/// <summary>
		/// Only button 0 is simulated. Buttons 1 and 2 always read false here, where Unity reports
		/// the right and middle mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// The name is matched against the KeyCode enum names, ignoring case, so "rightshift" works
		/// here and "right shift" never does. Unity's string form takes its own key names, such as
		/// "right shift", and throws for a name it does not know, where this simply returns false.
		/// </summary>
		public static bool GetKey(string name) { return keys.Any(k => string.Equals(k.ToString(), name, StringComparison.OrdinalIgnoreCase)); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
	}

	public enum SleepTimeout { NeverSleep = -1, SystemSetting = -2 }

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static SleepTimeout sleepTimeout { get; set; }
	}

	public static class Application
	{
		static string dataPath;
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// The index is the position in the order scenes were first loaded since the last
		/// Host.Reset, not a build index as in Unity. It is -1 before any scene is loaded, because
		/// the empty loadedLevelName is not in the list.
		/// </summary>
		public static int loadedLevel { get { return Host.scenes.IndexOf(loadedLevelName); } }
		public static string persistentDataPath
		{
			get { return dataPath ?? (dataPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "stuntbike-data")); }
			internal set { dataPath = value; }
		}

		public static void LoadLevel(string name) { Host.pendingScene = name; }
		public static void LoadLevel(int index) { LoadLevel(Host.scenes[index]); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { scene = name, startedAt = Time.time };
			Host.loads.Add(op);
			return op;
		}
		/// <summary>
		/// The URL is only written to Host.Log and nothing is opened, unlike Unity, which hands it
		/// to the system.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				return values;
			}
		}
		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			// Each set is written to the JSON file at once. Unity keeps changes in memory until
			// PlayerPrefs.Save or a normal quit.
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}
		internal static void Clear()
		{
			values = new Dictionary<string, string>();
			if (File.Exists(FilePath)) File.Delete(FilePath);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("i:") ? int.Parse(v.Substring(2)) : defaultValue;
		}
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, "i:" + value); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			// An unregistered path gives a new 1x1 Texture2D named after the path, where Unity
			// returns null. A caller's null check after Load therefore never fires here.
			return Host.resources.TryGetValue(path, out asset) ? asset : new Texture2D(1, 1) { name = path };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log.Add(Convert.ToString(message)); }
		public static void LogError(object message) { Host.Log.Add("Error: " + message); }
	}

	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class MissingReferenceException : Exception { }

	// The host's side: what Unity's player does around the scripts. Tests and the example drive the game through it.
	public static class Host
	{
		public const float FrameStep = 1f / 60f;
		public static readonly List<string> Log = new List<string>();
		internal static event Action FixedStep;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static Dictionary<string, Action> layouts = new Dictionary<string, Action>();
		internal static List<string> scenes = new List<string>();
		internal static string pendingScene;
		static float fixedTime;
		static int frameCount;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }
		internal class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine();
			public object wait;
			public float until;
			public int steppedFrame;
		}

		// Clears the engine: no objects, time 0, no input, no assets, no saved prefs or Parse store (kept under dataPath when given).
		public static void Reset(string dataPath = null)
		{
			foreach (var g in objects.ToList()) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
			objects.Clear(); destroyQueue.Clear(); invokes.Clear(); routines.Clear(); loads.Clear();
			resources.Clear(); layouts.Clear(); scenes.Clear(); Log.Clear();
			pendingScene = null; Application.loadedLevelName = "";
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; fixedTime = 0; frameCount = 0;
			Input.held = Input.wasHeld = false; Input.keys.Clear(); Input.lastKeys.Clear(); Input.buttons.Clear();
			Input.touchList = new Touch[0]; Input.mousePosition = Vector3.zero;
			SetScreen(1280, 720);
			if (dataPath != null) Application.persistentDataPath = dataPath;
			PlayerPrefs.Clear();
			if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
			WWW.ServerOverride = null;
			Services.Ads.Reset();
			Services.Billing.Reset();
			Services.GameServices.Reset();
		}

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void SetMouse(Vector3 position, bool held) { Input.mousePosition = position; Input.held = held; }
		public static void SetTouches(params Vector2[] positions) { Input.touchList = positions.Select(p => new Touch { position = p }).ToArray(); }
		public static void SetKey(KeyCode key, bool held) { if (held) Input.keys.Add(key); else Input.keys.Remove(key); }
		public static void SetButton(string name, bool held) { if (held) Input.buttons.Add(name); else Input.buttons.Remove(name); }

		// A click at a screen point: pressed on one frame, released on the next (OnMouseDown reaches the collider under it).
		public static void Click(Vector2 position)
		{
			SetMouse(position, true);
			var cam = Camera.main;
			RaycastHit hit;
			if (cam && Physics.Raycast(cam.ScreenPointToRay(position), out hit)) Send(hit.transform.gameObject, "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver);
			Frame();
			SetMouse(position, false);
			Frame();
		}

		// Registers an asset that Resources.Load returns under this path.
		public static void Register(string path, Object asset) { resources[path] = asset; }
		// A prefab asset: a GameObject that is not in the scene (no messages, not found) until it is instantiated.
		public static GameObject Prefab(string name)
		{
			var g = new GameObject(name);
			g.isAsset = true;
			return g;
		}
		// Lays out a scene's objects each time the scene is loaded, as Unity loads a scene file.
		public static void OnScene(string scene, Action layout) { layouts[scene] = layout; }
		// Loads a scene at once, as Unity does on start.
		public static void LoadScene(string scene) { pendingScene = scene; SwitchScene(); }

		public static void Collide(GameObject a, GameObject b, string phase = "Enter")
		{
			Send(a, "OnCollision" + phase, new Collision(b), true, SendMessageOptions.DontRequireReceiver);
			Send(a, "OnCollision" + phase + "2D", new Collision2D(b), true, SendMessageOptions.DontRequireReceiver);
		}
		public static void Trigger(GameObject a, GameObject other, string phase = "Enter")
		{
			Send(a, "OnTrigger" + phase, other.GetComponent<Collider>(), true, SendMessageOptions.DontRequireReceiver);
			Send(a, "OnTrigger" + phase + "2D", other.GetComponent<Collider2D>(), true, SendMessageOptions.DontRequireReceiver);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Mathf.CeilToInt(seconds / FrameStep - 0.001f); i++) Frame();
		}
		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count; i++) OneFrame();
		}

		static void OneFrame()
		{
			frameCount++;
			// Each frame advances by exactly FrameStep times timeScale, so deltaTime and time move
			// in fixed steps. At timeScale 1 that is 1/60 s, whereas Unity measures real elapsed
			// time.
			float dt = FrameStep * Time.timeScale;
			RunStarts();
			fixedTime += dt;
			while (Time.fixedDeltaTime > 0 && fixedTime >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				FixedStep?.Invoke();
				Broadcast("FixedUpdate");
			}
			Time.time += dt;
			Time.deltaTime = dt;
			RunInvokes();
			RunStarts();
			Broadcast("Update");
			RunRoutines(false);
			Broadcast("LateUpdate");
			// OnGUI is called once per frame here, after GUI.Begin. Unity calls it once per GUI
			// event, usually several times in a frame.
			Broadcast("OnGUI");
			RunRoutines(true);
			foreach (var d in destroyQueue.Where(d => d.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			foreach (var op in loads.ToList())
			{
				// An async load always takes a fixed 0.5 seconds of game time. Progress climbs
				// toward 0.9 while waiting, for example 0.5 after 0.25 s, and becomes 1 only after
				// the scene has switched within this same frame.
				op.progress = Mathf.Min(0.9f, (Time.time - op.startedAt) / 0.5f);
				if (Time.time - op.startedAt < 0.5f) continue;
				loads.Remove(op);
				pendingScene = op.scene;
				SwitchScene();
				op.progress = 1f;
				op.done = true;
			}
			if (pendingScene != null) SwitchScene();
			Input.wasHeld = Input.held;
			Input.lastKeys = new HashSet<KeyCode>(Input.keys);
		}

		static void SwitchScene()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.keep && !g.isAsset).ToList()) DestroyNow(g);
			if (!scenes.Contains(scene)) scenes.Add(scene);
			Application.loadedLevelName = scene;
			Action layout;
			if (layouts.TryGetValue(scene, out layout)) layout();
			foreach (var mb in Behaviours()) Call(mb, "OnLevelWasLoaded", scenes.IndexOf(scene), true);
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => g.activeInHierarchy).ToList(); }
		static List<MonoBehaviour> Behaviours()
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}
		static bool Running(MonoBehaviour mb) { return mb && mb.enabled && mb.go.activeInHierarchy; }

		static void RunStarts()
		{
			List<MonoBehaviour> pending;
			while ((pending = Behaviours().Where(mb => mb.awoken && !mb.started && mb.enabled).ToList()).Count > 0)
				foreach (var mb in pending)
					if (Running(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
		}

		static void Broadcast(string message)
		{
			foreach (var mb in Behaviours())
				if (Running(mb) && mb.started)
				{
					if (message == "OnGUI") GUI.Begin();
					Call(mb, message);
				}
		}

		static void RunInvokes()
		{
			Invocation due;
			while ((due = invokes.Where(i => i.at <= Time.time + 1e-5f).OrderBy(i => i.at).FirstOrDefault()) != null)
			{
				if (due.repeat > 0) due.at += due.repeat; else invokes.Remove(due);
				if (!due.owner) { invokes.Remove(due); continue; }
				Call(due.owner, due.method);
			}
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb && mb.enabled && mb.go.activeInHierarchy) Call(mb, "OnEnable");
		}

		internal static void ActivationChanged(GameObject g, bool was)
		{
			bool now = g.activeInHierarchy;
			if (was == now) return;
			var all = new List<Transform>();
			Gather(g.transform, all);
			foreach (var t in all)
				foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
				{
					if (now && t.gameObject.activeInHierarchy)
					{
						if (!mb.awoken) Wake(mb);
						else if (mb.enabled) Call(mb, "OnEnable");
					}
					else if (!now && (t.gameObject == g || t.gameObject.activeSelf) && mb.enabled && mb.awoken) Call(mb, "OnDisable");
				}
			if (!now) routines.RemoveAll(r => !r.owner || !r.owner.go.activeInHierarchy);
		}
		static void Gather(Transform t, List<Transform> all)
		{
			all.Add(t);
			foreach (var c in t.children) Gather(c, all);
		}

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			var g = o as GameObject;
			if (g != null)
			{
				var all = new List<Transform>();
				Gather(g.transform, all);
				foreach (var t in all)
					foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
					{
						if (mb.awoken && mb.enabled && t.gameObject.activeInHierarchy) Call(mb, "OnDisable");
						if (mb.awoken) Call(mb, "OnDestroy");
					}
				g.transform.parentTransform?.children.Remove(g.transform);
				foreach (var t in all)
				{
					t.gameObject.destroyed = true;
					foreach (var c in t.gameObject.components) c.destroyed = true;
					objects.Remove(t.gameObject);
				}
			}
			else if (o is Component c && !(o is Transform))
			{
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabled && c.go.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else if (!(o is Component)) o.destroyed = true;
			routines.RemoveAll(r => !r.owner);
			invokes.RemoveAll(i => !i.owner);
		}

		// Object.Instantiate: copies the whole hierarchy; references inside it are pointed at the copies.
		internal static Object Clone(Object original, Tuple<Vector3, Quaternion> place)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(source.transform, null, map).gameObject;
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = place == null ? source.transform.position : place.Item1;
			copy.transform.localRotation = place == null ? source.transform.rotation : place.Item2;
			foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
			var all = new List<Transform>();
			Gather(copy.transform, all);
			foreach (var t in all)
				if (t.gameObject.activeInHierarchy)
					foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
			return map[original];
		}

		static Transform CopyTree(Transform source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag, layer = source.gameObject.layer };
			g.active = source.gameObject.active;
			map[source.gameObject] = g;
			map[source] = g.transform;
			g.transform.parentTransform = parent;
			parent?.children.Add(g.transform);
			g.transform.localPosition = source.localPosition;
			g.transform.localRotation = source.localRotation;
			g.transform.localScale = source.localScale;
			foreach (var c in source.gameObject.components.Where(c => !(c is Transform)))
			{
				var copy = (Component)memberwiseClone.Invoke(c, null);
				if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
				g.Attach(copy);
				map[c] = copy;
			}
			foreach (var child in source.children) CopyTree(child, g.transform, map);
			return g.transform;
		}
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "go") continue;
					var value = f.GetValue(c);
					Object mapped;
					if (value is Object o && map.TryGetValue(o, out mapped)) f.SetValue(c, mapped);
					else if (value is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
					{
						var copy = (Array)arr.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out mapped)) copy.SetValue(mapped, i);
						f.SetValue(c, copy);
					}
					else if (value is IList list && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
					{
						var copy = (IList)Activator.CreateInstance(value.GetType());
						foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out mapped) ? mapped : e);
						f.SetValue(c, copy);
					}
				}
		}

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			return methods[key] = m;
		}

		internal static bool Call(MonoBehaviour mb, string message, object arg = null, bool hasArg = false)
		{
			var m = hasArg ? FindMethod(mb.GetType(), message, 1) ?? FindMethod(mb.GetType(), message, 0) : FindMethod(mb.GetType(), message, 0);
			if (m == null) return false;
			try
			{
				var result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator routine) StartRoutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Log.Add("Exception: " + e.InnerException);
			}
			return true;
		}

		internal static bool Send(GameObject g, string message, object arg, bool hasArg, SendMessageOptions options)
		{
			bool any = false;
			foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) any |= Call(mb, message, arg, hasArg);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + message + " has no receiver!");
			return any;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (var r in routines.ToList())
			{
				if (r.handle.done || !routines.Contains(r)) continue;
				if (!r.owner || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.steppedFrame == frameCount || (r.wait is WaitForEndOfFrame) != endOfFrame) continue;
				if (r.wait is WaitForSeconds && Time.time < r.until - 1e-5f) continue;
				if (r.wait is Coroutine c && !c.done) continue;
				if (r.wait is IWait w && !w.Done) continue;
				Step(r);
			}
		}

		static void Step(Routine r)
		{
			r.steppedFrame = frameCount;
			while (r.stack.Count > 0)
			{
				var top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Log.Add("Exception: " + e); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				r.wait = top.Current;
				if (r.wait is IEnumerator inner) { r.stack.Push(inner); continue; }
				if (r.wait is WaitForSeconds s) r.until = Time.time + s.seconds;
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Only imported by src; the scene calls go through Application.
	internal static class SceneManagementNamespace { }
}
