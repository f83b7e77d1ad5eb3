// Stand-in for the Unity 4 engine, not Unity: the frame loop, scenes, time, input, storage and
// assets. Engine holds the few calls that the engine itself would make for a host program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Tuple<Object, float>> doomed = new List<Tuple<Object, float>>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string next;
		static bool building;
		internal static int frame;

		/// <summary>Told the name of each scene once it is built.</summary>
		public static event Action<string> Loaded;

		public static void Scene(string name, Action builder) { builders[name] = builder; }

		/// <summary>Registers what Resources.Load(path) returns; a GameObject is kept out of the scene.</summary>
		public static void Asset(string path, Object asset) { assets[path] = asset is GameObject ? Prefab((GameObject)asset) : asset; }

		/// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject g)
		{
			scene.Remove(g);
			foreach (Transform t in g.transform) Prefab(t.gameObject);
			return g;
		}

		/// <summary>Any object by name, active or not.</summary>
		public static GameObject Named(string name) { return scene.FirstOrDefault(g => g.name == name); }

		internal static Object Find(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }

		public static void Load(string name)
		{
			foreach (GameObject g in scene.ToArray()) Kill(g);
			routines.Clear();
			doomed.Clear();
			Physics.touching.Clear();
			Application.loadedLevelName = name;
			building = true;
			Action build;
			if (builders.TryGetValue(name, out build)) build();
			building = false;
			foreach (GameObject g in scene.ToArray()) Wake(g);
			if (Loaded != null) Loaded(name);
		}

		/// <summary>
		/// Runs one frame with the pointer at (x, y) in pixels, origin bottom left: Start, physics,
		/// Update, coroutines and invokes, OnGUI, then what was destroyed goes and a scene loads.
		/// </summary>
		public static void Frame(float x, float y, bool pressed)
		{
			frame++;
			Input.last = Input.mousePosition;
			Input.mousePosition = new Vector3(x, y);
			Input.down = pressed && !Input.button;
			Input.up = !pressed && Input.button;
			Input.button = pressed;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			Physics.Step();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (Runs(b)) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner.dead) routines.Remove(r);
				else if (Time.time >= r.at && routines.Contains(r)) Step(r);
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (Runs(b)) { GUI.Reset(); Call(b, "OnGUI"); }
			foreach (Tuple<Object, float> d in doomed.ToArray())
				if (d.Item2 <= Time.time + 0.001f) { doomed.Remove(d); Kill(d.Item1); }
			if (next != null) { string n = next; next = null; Load(n); }
		}

		static bool Runs(MonoBehaviour b) { return b.enabled && !b.dead && b.gameObject.activeInHierarchy; }

		internal static IEnumerable<T> Live<T>() where T : Component
		{
			return scene.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>()).ToList();
		}

		internal static void Wake(GameObject g)
		{
			if (building || !g.activeInHierarchy || !scene.Contains(g)) return;
			foreach (Component c in g.comps.ToArray())
				if (!c.awake) { c.awake = true; Call(c, "Awake"); }
			foreach (Transform t in g.transform) Wake(t.gameObject);
		}

		/// <summary>Sends a message to every script on the object, disabled ones too.</summary>
		internal static void Send(GameObject g, string message, object arg)
		{
			foreach (Component c in g.comps.ToArray()) Call(c, message, arg);
		}

		static void Call(Component c, string message, object arg = null)
		{
			if (!(c is MonoBehaviour) || c.dead) return;
			MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				IEnumerator routine = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }) as IEnumerator;
				if (routine != null) Run((MonoBehaviour)c, routine);
			}
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException); }
		}

		class Routine { public MonoBehaviour owner; public IEnumerator it; public float at; }

		internal static void Run(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			bool more = false;
			try { more = r.it.MoveNext(); }
			catch (Exception e) { Console.WriteLine(e); }
			if (!more) { routines.Remove(r); return; }
			WaitForSeconds w = r.it.Current as WaitForSeconds;
			r.at = w != null ? Time.time + w.seconds - 0.001f : Time.time + 0.01f;
		}

		internal static IEnumerator Later(MonoBehaviour owner, string method, float time, float rate)
		{
			yield return new WaitForSeconds(time);
			do
			{
				Call(owner, method);
				yield return new WaitForSeconds(rate);
			} while (rate > 0);
		}

		internal static GameObject Copy(GameObject o, Transform parent, Vector3? position)
		{
			bool was = building;
			building = true;
			GameObject c = new GameObject(parent == null ? o.name + "(Clone)" : o.name) { tag = o.tag, active = o.active };
			c.transform.parent = parent;
			c.transform.localPosition = o.transform.localPosition;
			c.transform.localEulerAngles = o.transform.localEulerAngles;
			c.transform.localScale = o.transform.localScale;
			if (position.HasValue) c.transform.position = position.Value;
			foreach (Component k in o.comps)
			{
				if (k is Transform) continue;
				Component n = (Component)k.Clone();
				n.gameObject = c;
				n.awake = n.started = false;
				c.comps.Add(n);
			}
			foreach (Transform t in o.transform) Copy(t.gameObject, c.transform, null);
			building = was;
			Wake(c);
			return c;
		}

		static void Kill(Object o)
		{
			if (o.dead) return;
			o.dead = true;
			GameObject g = o as GameObject;
			if (ReferenceEquals(g, null)) { ((Component)o).gameObject.comps.Remove((Component)o); return; }
			scene.Remove(g);
			foreach (Component c in g.comps) c.dead = true;
			foreach (Transform t in g.transform) Kill(t.gameObject);
			g.transform.parent = null;
		}

	}

	public static class Time
	{
		/// <summary>
		/// This stub fixes every frame at 0.02 s, whereas Unity measures the real length of each
		/// frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return Engine.frame * 0.02f; } }
	}

	public static class Screen
	{
		/// <summary>
		/// These can be assigned here. In Unity, Screen.width and Screen.height are read-only and
		/// report the real window.
		/// </summary>
		public static int width = 1280, height = 800;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static Vector3 last;
		internal static bool button, down, up;
		/// <summary>
		/// Only button 0 is simulated, so buttons 1 and 2 always read false here, unlike in Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && down; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && up; }
		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static float GetAxis(string axis)
		{
			// Any axis other than the two mouse axes gives 0 here. Unity throws for an axis name
			// that is not set up in its input manager.
			return axis == "Mouse X" ? (mousePosition.x - last.x) * 0.1f : axis == "Mouse Y" ? (mousePosition.y - last.y) * 0.1f : 0;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Engine.next = name; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Engine.Find(path); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }
}
