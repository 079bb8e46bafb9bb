// Stand-in for the Unity engine's runtime services: Debug, Application, Resources, PlayerPrefs,
// Time, Screen, Input, Physics, the frame loop and the scene's object list (Scene), which the
// console player drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); Console.Out.Flush(); }
	}

	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, Android }

	public static class Application
	{
		// The project's folder (where Assets/ lies): the working folder unless UNITY_PROJECT names it.
		public static string projectPath = Environment.GetEnvironmentVariable("UNITY_PROJECT") ?? Directory.GetCurrentDirectory();
		public static string dataPath => Path.Combine(projectPath, "Assets");
		// The project keeps one copy of its streamed data, in Assets/ itself.
		public static string streamingAssetsPath => dataPath;
		// The environment variable UNITY_PERSISTENT_DATA points it elsewhere; made when first asked for.
		public static string persistentDataPath => Directory.CreateDirectory(Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FurnitureDesigner")).FullName;
		// The desktop player that the program is built for.
		public static RuntimePlatform platform => RuntimePlatform.WindowsPlayer;
		/// <summary>
		/// Only logs the address; Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
		public static void Quit() => Debug.Log("Application.Quit");
	}

	public static class Resources
	{
		// Assets/Resources/<name>.* found: a new asset of that type with that name.
		public static Object Load(string name, Type type)
		{
			string dir = Path.Combine(Application.dataPath, "Resources");
			if (!Directory.Exists(dir) || !Directory.GetFiles(dir, name + ".*").Any()) return null;
			// The asset is a new instance of the type with only its name set and none of the
			// file's content, unlike Unity, which loads the asset's data.
			var o = (Object)Activator.CreateInstance(type);
			o.name = name;
			return o;
		}
	}

	public static class PlayerPrefs
	{
		static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		static Dictionary<string, string> Read() => File.Exists(file)
			? File.ReadAllLines(file).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
			: new Dictionary<string, string>();
		public static string GetString(string key) => Read().TryGetValue(key, out var v) ? v : "";
	}

	public static class Time
	{
		/// <summary>
		/// Every frame counts as 0.02 s here, while Unity gives the real time since the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720, where Unity reports the window's real size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	// Set by the player for each frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		internal static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<Touch> touches = new List<Touch>();
		public static bool GetMouseButton(int b) => held[b];
		public static bool GetMouseButtonDown(int b) => down[b];
		public static bool GetMouseButtonUp(int b) => up[b];
		public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
		public static float GetAxisRaw(string name) => GetAxis(name);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int i) => touches[i];

		// What one frame of the player's hand does: press, release, move, turn the wheel.
		public static void SetMouse(Vector3 position, int button, bool press, bool release)
		{
			var delta = position - mousePosition;
			axes["Mouse X"] = delta.x * 0.1f;
			axes["Mouse Y"] = delta.y * 0.1f;
			mousePosition = position;
			down[button] = press && !held[button];
			up[button] = release;
			held[button] = press || held[button] && !release;
		}
		public static void SetAxis(string name, float value) => axes[name] = value;
		internal static void EndFrame()
		{
			Array.Clear(down, 0, 3);
			Array.Clear(up, 0, 3);
			axes.Clear();
		}
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
	}

	public static class Physics
	{
		// Nearest active collider on the mask that the ray meets within distance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = default;
			float best = maxDistance;
			foreach (var g in Scene.AllObjects())
			{
				if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0) continue;
				var c = g.GetComponent<Collider>();
				if (c == null || !c.enabled) continue;
				// The ray in the collider's own (unscaled) frame, where its box is axis-aligned; the
				// box keeps its world size, so a flat (zero-scale) box is hit only where the ray crosses it.
				Vector3 ext = Vector3.Scale(c.Extents, g.transform.lossyScale);
				Quaternion inv = Quaternion.Inverse(g.transform.rotation);
				Vector3 o = inv * (ray.origin - g.transform.position);
				Vector3 d = inv * ray.direction;
				// When the ray starts inside a box, tMin stays 0 and the box is hit at distance 0;
				// Unity's Raycast does not report a collider that the ray starts inside.
				float tMin = 0, tMax = float.MaxValue;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (Math.Abs(d[i]) < 1e-9f) { miss = o[i] < -ext[i] || o[i] > ext[i]; continue; }
					float t1 = (-ext[i] - o[i]) / d[i], t2 = (ext[i] - o[i]) / d[i];
					tMin = Math.Max(tMin, Math.Min(t1, t2));
					tMax = Math.Min(tMax, Math.Max(t1, t2));
					miss = tMin > tMax;
				}
				if (miss || tMin > best) continue;
				best = tMin;
				// The normal is left zero, unlike Unity, which fills it with the surface normal.
				hit = new RaycastHit { collider = c, distance = tMin, point = ray.GetPoint(tMin) };
			}
			return hit.collider != null;
		}
	}

	// The scene: its root objects, the frame loop and the destroy queue.
	public static class Scene
	{
		internal static readonly List<Transform> roots = new List<Transform>();
		internal static readonly List<Object> destroyQueue = new List<Object>();

		public static IEnumerable<GameObject> AllObjects()
		{
			var list = new List<GameObject>();
			foreach (var r in roots.ToList()) Walk(r, list);
			return list;
		}
		static void Walk(Transform t, List<GameObject> list)
		{
			list.Add(t.gameObject);
			foreach (var c in t.children) Walk(c, list);
		}

		public static void Invoke(Component c, string method)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null) return;
			try
			{
				// A Start that is a coroutine runs to its first yield now, the rest a frame at a time.
				if (m.Invoke(c, null) is System.Collections.IEnumerator routine && routine.MoveNext()) coroutines.Add(routine);
			}
			catch (TargetInvocationException e) { LogException(e.InnerException); }
		}
		static readonly List<System.Collections.IEnumerator> coroutines = new List<System.Collections.IEnumerator>();

		public static void LogException(Exception e) => Debug.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);

		// One frame: Start where due, Update, LateUpdate, OnGUI, then the queued destroys.
		public static void Frame()
		{
			// OnGUI runs once a frame here; Unity calls it several times a frame, once for each
			// GUI event such as layout and repaint.
			foreach (var phase in new[] { "Start", "Update", "LateUpdate", "OnGUI" })
				foreach (var g in AllObjects())
					foreach (var c in g.components.OfType<Behaviour>().ToList())
					{
						if (c.destroyed || !c.enabled || !g.activeInHierarchy) continue;
						if (phase == "Start") { if (!c.started) { c.started = true; Invoke(c, "Start"); } }
						else if (c.started) Invoke(c, phase);
					}
			// Each yield waits one frame, whatever it yields, so WaitForSeconds does not wait as
			// it does in Unity.
			foreach (var routine in coroutines.ToList())
				try { if (!routine.MoveNext()) coroutines.Remove(routine); }
				catch (Exception e) { coroutines.Remove(routine); LogException(e); }
			FlushDestroyed();
			Input.EndFrame();
			GUI.clicked = null;
		}

		public static void FlushDestroyed()
		{
			foreach (var o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
		}

		internal static void DestroyNow(Object o)
		{
			if (o is GameObject g)
			{
				foreach (var t in g.GetComponentsInChildren<Transform>(true))
				{
					t.gameObject.destroyed = true;
					foreach (var c in t.gameObject.components) c.destroyed = true;
				}
				g.transform.SetParent(null, false);
				roots.Remove(g.transform);
			}
			else if (o is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		// Instantiate: the hierarchy with its components' fields, references into it pointing into the copy.
		internal static Object Clone(Object original)
		{
			GameObject src = original is GameObject go ? go : ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(src, map);
			copy.name = src.name + "(Clone)";
			copy.transform.localPosition = src.transform.position;
			copy.transform.localRotation = src.transform.rotation;
			copy.transform.localScale = src.transform.lossyScale;
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			foreach (var t in copy.GetComponentsInChildren<Transform>(true))
				if (t.gameObject.activeInHierarchy)
					foreach (var c in t.gameObject.components.ToArray()) c.Wake();
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			g.activeSelfFlag = src.activeSelfFlag;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (var c in src.components)
				if (!(c is Transform))
				{
					var n = (Component)Activator.CreateInstance(c.GetType());
					g.Attach(n);
					map[c] = n;
				}
			foreach (var child in src.transform.children)
			{
				var cg = CopyTree(child.gameObject, map);
				roots.Remove(cg.transform);
				cg.transform.parentT = g.transform;
				g.transform.children.Add(cg.transform);
			}
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool engine = t.Assembly == typeof(Scene).Assembly;
					if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is System.Collections.IList list && v.GetType().IsGenericType)
			{
				var n = (System.Collections.IList)Activator.CreateInstance(v.GetType());
				foreach (var e in list) n.Add(Remap(e, map));
				return n;
			}
			if (v is Array a)
			{
				var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			// Other reference values are shared with the source, whereas Unity's Instantiate gives
			// a serialized class field its own copy.
			return v;
		}
	}
}
