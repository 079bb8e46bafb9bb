// Stand-in for the Unity engine's components for meshes, colliders, cameras, lines and text,
// IMGUI (GUI, GUILayout) and the Android Java bridge. Nothing is drawn: sizes, colours and
// texts are kept so that the scripts and the player can read them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(Material source) { name = source.name; color = source.color; }
		public void SetColor(string property, Color c) => color = c;
	}

	public class TextAsset : Object
	{
		public string text = "";
	}

	public class Texture2D : Object
	{
		public static Texture2D whiteTexture { get; } = new Texture2D();
	}

	public class MeshFilter : Component
	{
		public PrimitiveType mesh = PrimitiveType.Cube;
		// Half size of the primitive's unit mesh: Unity's cylinder is 2 units high.
		internal Vector3 Extents => mesh == PrimitiveType.Cylinder ? new Vector3(0.5f, 1f, 0.5f) : new Vector3(0.5f, 0.5f, 0.5f);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool own;

		public Material sharedMaterial { get => shared; set { shared = value; own = false; } }
		// The object's own copy, made on first use.
		public Material material
		{
			get
			{
				if (!own) { shared = shared == null ? new Material() : new Material(shared); own = true; }
				return shared;
			}
			set { shared = value; own = false; }
		}

		// World axis-aligned box of the unit mesh under the object's world transform.
		public Bounds bounds
		{
			get
			{
				var f = GetComponent<MeshFilter>();
				Vector3 e = f != null ? f.Extents : new Vector3(0.5f, 0.5f, 0.5f);
				var b = new Bounds(transform.TransformPoint(Vector3.zero), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
				return b;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public bool useWorldSpace = true;
		public float startWidth, endWidth;
		public void SetPosition(int i, Vector3 p) { }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		internal virtual Vector3 Extents => new Vector3(0.5f, 0.5f, 0.5f);
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Extents => size * 0.5f;
	}
	public class CapsuleCollider : Collider { internal override Vector3 Extents => new Vector3(0.5f, 1f, 0.5f); }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public float characterSize = 1;
	}

	public class Camera : Behaviour
	{
		// Orthographic (the scenes' cameras are): orthographicSize is half the view's height.
		public float orthographicSize = 5;
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		float aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			return new Ray(transform.position + transform.right * (nx * orthographicSize * aspect) + transform.up * (ny * orthographicSize), transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			float sx = local.x / (orthographicSize * aspect), sy = local.y / orthographicSize;
			return new Vector3((sx + 1) / 2 * Screen.width, (sy + 1) / 2 * Screen.height, local.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
	}

	public class Light : Behaviour { }

	public class GUISkin : Object { }
	public class GUILayoutOption { }

	// IMGUI: nothing is drawn; a button is true in the frame in which the player clicked its text.
	public static class GUI
	{
		public static GUISkin skin;
		internal static string clicked;
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] o) { }
		public static bool Button(string text, params GUILayoutOption[] o) => GUI.clicked == text;
		public static void FlexibleSpace() { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(string style, params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		public static GUILayoutOption Width(float w) => new GUILayoutOption();
		public static GUILayoutOption Height(float h) => new GUILayoutOption();
		public static GUILayoutOption ExpandWidth(bool e) => new GUILayoutOption();
		public static GUILayoutOption ExpandHeight(bool e) => new GUILayoutOption();
		public static void Click(string text) => GUI.clicked = text;
	}

	// The device's Java side: calls are logged and a runnable handed over is run; no Java object is made.
	public delegate void AndroidJavaRunnable();
	public class AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; Debug.Log("AndroidJavaObject: new " + className); }
		public void Call(string method, params object[] args)
		{
			Debug.Log("AndroidJavaObject: " + className + "." + method + "(" + string.Join(", ", args.Where(a => !(a is AndroidJavaRunnable))) + ")");
			foreach (var r in args.OfType<AndroidJavaRunnable>()) r();
		}
	}
}
