// Stand-in for the Unity player: loads the project's scene (Assets/Scene.txt), runs Awake and
// Start, then reads commands from standard input, one a line, and runs a frame after each.
// The commands do what a user's hand does:
//   call <Component>.<method> [args]   what a button's, toggle's or field's persistent call does
//   type <object> <text>               edit the object's input field and end the edit (onEndEdit)
//   set <object> <value>               turn its toggle (true/false) or pick its dropdown entry (n)
//   click <object> | click <x> <y>     left mouse down and up over the object's centre on screen
//   drag <button> <x1> <y1> <x2> <y2>  hold a mouse button (0 left, 1 right, 2 middle) from one point to another
//   wheel <delta>                      turn the mouse wheel
//   gui <text>                         click the IMGUI button with that text
//   frame [n]                          run n frames
//   dump [object]                      print the tree (or the object's): names, tags, positions and sizes in mm, texts
//   quit
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GC.KeepAlive(typeof(MAIN));
		SceneFile.Load(Path.Combine(Application.dataPath, "Scene.txt"));
		Scene.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var t = SceneFile.Tokens(line);
			if (t.Count == 0 || t[0].StartsWith("#")) continue;
			if (t[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			try { Run(t, line); }
			catch (Exception e) { Console.WriteLine("player: " + e.Message); }
		}
		return 0;
	}

	static void Run(System.Collections.Generic.List<string> t, string line)
	{
		switch (t[0])
		{
			case "call":
				string[] cm = t[1].Split('.');
				int parameters = SceneFile.FindType(cm[0]).GetMethods().Where(m => m.Name == cm[1])
					.Select(m => m.GetParameters().Length).DefaultIfEmpty(0).Max();
				// A single text argument keeps its spaces.
				object[] a = parameters == 1 && t.Count > 3 ? new object[] { Rest(line, 2) } : t.Skip(2).ToArray<object>();
				SceneFile.Call(t[1], a);
				Scene.Frame();
				break;
			case "type":
				var field = Find(t[1]).GetComponentInChildren<InputField>();
				string text = t.Count > 2 ? Rest(line, 2) : "";
				field.text = text;
				field.onEndEdit.Invoke(text);
				Scene.Frame();
				break;
			case "set":
				var g = Find(t[1]);
				if (g.GetComponentInChildren<Toggle>() is Toggle toggle) toggle.isOn = bool.Parse(t[2]);
				else g.GetComponentInChildren<Dropdown>().value = int.Parse(t[2]);
				Scene.Frame();
				break;
			case "click":
				Vector3 p;
				if (t.Count > 2) p = new Vector3(float.Parse(t[1]), float.Parse(t[2]), 0);
				else
				{
					// The centre of what the object and its children draw.
					var target = Find(t[1]);
					var boxes = target.GetComponentsInChildren<Renderer>().Select(r => r.bounds).ToList();
					var box = boxes.Count > 0 ? boxes[0] : new Bounds(target.transform.position, Vector3.zero);
					foreach (var b in boxes) box.Encapsulate(b);
					p = Camera.main.WorldToScreenPoint(box.center);
				}
				Input.SetMouse(p, 0, true, false);
				Scene.Frame();
				Input.SetMouse(p, 0, false, true);
				Scene.Frame();
				break;
			case "drag":
				int button = int.Parse(t[1]);
				Vector3 from = new Vector3(float.Parse(t[2]), float.Parse(t[3]), 0), to = new Vector3(float.Parse(t[4]), float.Parse(t[5]), 0);
				Input.SetMouse(from, button, true, false);
				Scene.Frame();
				for (int i = 1; i <= 5; i++)
				{
					Input.SetMouse(from + (to - from) * (i / 5f), button, true, false);
					Scene.Frame();
				}
				Input.SetMouse(to, button, false, true);
				Scene.Frame();
				break;
			case "wheel":
				Input.SetAxis("Mouse ScrollWheel", float.Parse(t[1]));
				Scene.Frame();
				break;
			case "gui":
				GUILayout.Click(Rest(line, 1));
				Scene.Frame();
				break;
			case "frame":
				for (int i = t.Count > 1 ? int.Parse(t[1]) : 1; i > 0; i--) Scene.Frame();
				break;
			case "dump":
				if (t.Count > 1) Dump(Find(t[1]).transform, 0);
				else foreach (var root in Scene.AllObjects().Where(x => x.transform.parent == null)) Dump(root.transform, 0);
				break;
			default:
				Console.WriteLine("player: unknown command " + t[0]);
				break;
		}
	}

	static string Rest(string line, int skip)
	{
		string s = line.Trim();
		for (int i = 0; i < skip; i++) s = s.Substring(s.IndexOf(' ') + 1).TrimStart();
		return s.Trim('"');
	}

	// The active object of that name first, else any.
	static GameObject Find(string name) =>
		GameObject.Find(name) ?? Scene.AllObjects().FirstOrDefault(g => g.name == name) ?? throw new ArgumentException("no object " + name);

	static string Mm(Vector3 v) => $"({Math.Round(v.x * 1000, 1)}, {Math.Round(v.y * 1000, 1)}, {Math.Round(v.z * 1000, 1)})";

	static void Dump(Transform t, int depth)
	{
		var g = t.gameObject;
		var s = new StringBuilder(new string(' ', depth * 2)).Append(g.name);
		if (g.tag != "Untagged") s.Append(" tag=").Append(g.tag);
		if (g.layer != 0) s.Append(" layer=").Append(g.layer);
		if (!g.activeSelf) s.Append(" off");
		s.Append(" pos=").Append(Mm(t.position));
		var e = t.eulerAngles;
		if (e != Vector3.zero) s.Append($" rot=({Math.Round(e.x) + 0}, {Math.Round(e.y) + 0}, {Math.Round(e.z) + 0})");
		if (g.GetComponent<Renderer>() is Renderer r)
		{
			s.Append(" size=").Append(Mm(r.bounds.size));
			if (!r.enabled) s.Append(" hidden");
			if (r.sharedMaterial != null) s.Append(" mat=").Append(r.sharedMaterial.name).Append(r.sharedMaterial.color == Color.white ? "" : " color=" + r.sharedMaterial.color);
		}
		if (g.GetComponent<Text>() is Text text) s.Append(" text=\"").Append(text.text).Append('"');
		if (g.GetComponent<TextMesh>() is TextMesh mesh) s.Append(" text=\"").Append(mesh.text).Append('"');
		if (g.GetComponent<InputField>() is InputField field) s.Append(" text=\"").Append(field.text).Append('"');
		if (g.GetComponent<Toggle>() is Toggle toggle) s.Append(" isOn=").Append(toggle.isOn);
		if (g.GetComponent<Dropdown>() is Dropdown drop) s.Append(" value=").Append(drop.value);
		Console.WriteLine(s);
		foreach (Transform c in t) Dump(c, depth + 1);
	}
}
