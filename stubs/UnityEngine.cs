// Stand-in for the Unity engine's core (UnityEngine): objects, components, the lifecycle of
// scripts, coroutines, scenes and the frame loop. Unity is a whole engine and is not rebuilt here:
// this is a plain stand-in that runs the game's scripts as Unity calls them, one frame at a time.
// Scenes are not written: the start registers code that makes each scene's objects (Engine.scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Calls scripts' messages by reflection through Engine.Call, one frame per Engine.Frame call.
	/// Unlike Unity, time does not come from a clock: each frame lasts a fixed 0.02 s times
	/// timeScale.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object o) { if (o) Engine.destroying.Add(o); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here; Unity also instantiates components and other
			// objects.
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.kept = true;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, null) { }

		// An object made under a parent.
		public GameObject(string name, GameObject parent)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (parent) transform.parent = parent.transform;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy && !Engine.building) Engine.Enable(this, !was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Exists(c => r.type.IsInstanceOfType(c) && !c.destroyed)) AddComponent(r.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && !Engine.building) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string method, object value)
		{
			// Sends to every component with no receiver check. A method that no component has does
			// nothing here, whereas Unity's SendMessage reports an error by default.
			foreach (Component c in components.ToArray()) Engine.Call(c, method, value);
		}

		// A copy of this object (a prefab has no children), for Instantiate.
		internal GameObject Copy()
		{
			// The copy gets no children, and components are copied shallowly, so their reference
			// fields still point at the original's objects. Unity copies the whole hierarchy and
			// points references within it at the copies.
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component n = (Component)c.MemberwiseCopy();
				n.gameObject = copy;
				if (n is MonoBehaviour) ((MonoBehaviour)n).started = ((MonoBehaviour)n).awoken = false;
				copy.components.Add(n);
			}
			Engine.Enable(copy, true);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		internal object MemberwiseCopy() { return MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal int guiDepth;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Step()) Engine.coroutines.Add(c);
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waiting;

		// Runs the routine to its next yield; false once it has ended.
		internal bool Step()
		{
			WaitForSeconds w = waiting as WaitForSeconds;
			if (w != null && (w.seconds -= Time.deltaTime) > 0) return true;
			AsyncOperation a = waiting as AsyncOperation;
			if (a != null && !a.isDone) return true;
			try
			{
				if (!routine.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Engine.Report("error", owner.GetType().Name + " coroutine: " + e.Message);
				return false;
			}
			waiting = routine.Current;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal string level;
		/// <summary>
		/// An async load here completes after a fixed second of frames, 50 of them; in Unity it
		/// finishes when the loading work is done.
		/// </summary>
		internal float seconds = 1;
		internal bool isDone;
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		internal Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		// A child keeps its place beside its parent; the parent's rotation does not carry it round.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	// The engine's loop: scenes by name, one frame at a time, and the report of what a person would
	// see or hear.
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> report = new List<string>();
		public static Action<string> reported;
		internal static List<Object> destroying = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static AsyncOperation loading;
		internal static bool building;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static GUITexture hovered;

		public static void Report(string kind, string text)
		{
			string line = kind + " " + text;
			report.Add(line);
			if (reported != null) reported(line);
		}

		// An object kept out of the scene, for Instantiate to copy.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			objects.Remove(go);
			go.kept = true;
			return go;
		}

		// Calls a script's message by name, if it has one; a script that throws is reported.
		internal static void Call(Component c, string method, params object[] args)
		{
			string key = c.GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[key] = m;
			}
			if (m == null) return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Report("error", c.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.destroyed) Call(b, "OnEnable");
		}

		internal static void Enable(GameObject go, bool on)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (on) Wake(c);
				else if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.active) Enable(child.gameObject, on);
		}

		// The scripts that run this frame; each gets its Start before its first message.
		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		// OnGUI goes from the deepest GUI.depth a script set last frame to the shallowest (drawn on top).
		internal static void Send(string method)
		{
			List<MonoBehaviour> scripts = Scripts();
			if (method == "OnGUI") scripts = scripts.OrderByDescending(b => b.guiDepth).ToList();
			foreach (MonoBehaviour b in scripts)
			{
				if (b.destroyed || !b.gameObject.activeInHierarchy) continue;
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
				GUI.depth = 0;
				if (method != "Start") Call(b, method);
				if (method == "OnGUI") b.guiDepth = GUI.depth;
			}
		}

		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.kept && go.transform.parent == null) Remove(go);
			Application.loadedLevelName = name;
			Report("level", name);
			Action make;
			if (!scenes.TryGetValue(name, out make))
			{
				Report("error", "no scene " + name);
				return;
			}
			// As in Unity, the scene's scripts awake once all its objects are made.
			int first = objects.Count;
			building = true;
			make();
			building = false;
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (go.transform.parent == null && go.activeInHierarchy) Enable(go, true);
		}

		static void Remove(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				if (c.gameObject.activeInHierarchy && c is MonoBehaviour) Call(c, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.destroyed) return;
			if (go.activeInHierarchy) Enable(go, false);
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		// One frame of 1/50 s: Start, FixedUpdate and the physics step (not while time stands
		// still), the mouse over GUI textures, Update, coroutines, OnGUI, then the frame's
		// destroys and level loads.
		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Send("Start");
			if (Time.timeScale > 0)
			{
				// FixedUpdate and the physics step run once per frame, using that frame's
				// deltaTime; Unity runs them at their own fixed step, zero or more times per
				// frame.
				Send("FixedUpdate");
				Physics.Step(Time.deltaTime);
			}
			Mouse();
			Send("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy || !c.Step()) coroutines.Remove(c);
			GUI.draws.Clear();
			GUI.color = Color.white;
			Send("OnGUI");
			foreach (Object o in destroying.ToArray()) Remove(o);
			destroying.Clear();
			if (loading != null && (loading.seconds -= frameTime) <= 0)
			{
				AsyncOperation done = loading;
				loading = null;
				LoadScene(done.level);
				done.isDone = true;
			}
		}

		static void Mouse()
		{
			GUITexture over = null;
			foreach (GameObject go in objects.ToArray())
			{
				GUITexture t = go.activeInHierarchy ? go.GetComponent<GUITexture>() : null;
				Rect r = t != null ? t.pixelInset : new Rect();
				Vector3 m = Input.mousePosition;
				// Hover is tested against pixelInset alone; Unity also places a GUITexture by its
				// transform position on the screen.
				if (t != null && m.x >= r.x && m.x <= r.x + r.width && m.y >= r.y && m.y <= r.y + r.height) over = t;
			}
			if (hovered != over)
			{
				if (hovered) SendTo(hovered.gameObject, "OnMouseExit");
				if (over) SendTo(over.gameObject, "OnMouseEnter");
				hovered = over;
			}
			// OnMouseUp goes to the texture under the mouse at release, and OnMouseDown is never
			// sent. Unity sends OnMouseUp to the object that was pressed, even after the mouse has
			// left it.
			if (over && Input.GetMouseButtonUp(0)) SendTo(over.gameObject, "OnMouseUp");
		}

		internal static void SendTo(GameObject go, string method, params object[] args)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, method, args);
		}
	}
}
