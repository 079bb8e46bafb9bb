// Stand-in for Unity's scene loading: reads the project's scene, a plain list (Assets/Scene.txt),
// creates its objects with their components, then runs Awake as Unity does at load.
//
// One object a line: its path ('/' between parent and child), then tokens separated by spaces
// (a token may be quoted "like this"):
//   off               the object starts inactive
//   tag=T  layer=N    its tag and layer
//   pos=x,y,z         its local position
//   Name              a component: an engine type or one of the project's classes
//   Name.member=value a field or property of that component (numbers, true/false, text, x,y,z)
//   on=Name.method    a persistent listener of the object's Button, Toggle, Dropdown or InputField:
//                     the first Name in the scene is called, with the new value where the method takes one
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class SceneFile
	{
		static Dictionary<string, Type> types;

		public static Type FindType(string name)
		{
			types ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
				.Where(t => typeof(Component).IsAssignableFrom(t)).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
			return types.TryGetValue(name, out var t) ? t : throw new ArgumentException("no component type " + name);
		}

		public static List<string> Tokens(string line) =>
			Regex.Matches(line, "(?:\"[^\"]*\"|[^\\s\"])+").Select(m => m.Value.Replace("\"", "")).ToList();

		public static void Load(string file)
		{
			var made = new Dictionary<string, GameObject>();
			var active = new List<(GameObject, bool)>();
			foreach (string raw in File.ReadAllLines(file))
			{
				var tokens = Tokens(raw);
				if (tokens.Count == 0 || tokens[0].StartsWith("#")) continue;
				string path = tokens[0];
				int cut = path.LastIndexOf('/');
				var g = new GameObject(path.Substring(cut + 1));
				g.activeSelfFlag = false;
				if (cut > 0) g.transform.SetParent(made[path.Substring(0, cut)].transform, false);
				made[path] = g;
				bool on = true;
				foreach (string t in tokens.Skip(1))
				{
					int eq = t.IndexOf('=');
					string key = eq < 0 ? t : t.Substring(0, eq), value = eq < 0 ? null : t.Substring(eq + 1);
					if (t == "off") on = false;
					else if (key == "tag") g.tag = value;
					else if (key == "layer") g.layer = int.Parse(value);
					else if (key == "pos") g.transform.localPosition = Vec(value);
					else if (key == "on") Listen(g, value);
					else if (value == null) g.AddComponent(FindType(key));
					else
					{
						string[] cm = key.Split('.');
						var c = g.GetComponent(FindType(cm[0]));
						Set(c, cm[1], value);
					}
				}
				active.Add((g, on));
			}
			foreach (var (g, on) in active) g.activeSelfFlag = on;
			foreach (var g in Scene.AllObjects())
				if (g.activeInHierarchy)
					foreach (var c in g.components.ToArray()) c.Wake();
		}

		static Vector3 Vec(string s)
		{
			var v = s.Split(',').Select(p => float.Parse(p, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(v[0], v[1], v[2]);
		}

		static void Set(Component c, string member, string value)
		{
			var f = c.GetType().GetField(member);
			var p = c.GetType().GetProperty(member);
			Type type = f?.FieldType ?? p.PropertyType;
			object v = type == typeof(Vector3) ? Vec(value)
				: Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
		}

		// The call that a persistent listener makes: the first such component in the scene.
		public static void Call(string target, params object[] args)
		{
			string[] cm = target.Split('.');
			Type type = FindType(cm[0]);
			var c = Scene.AllObjects().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType)
				?? throw new ArgumentException("no " + cm[0] + " in the scene");
			var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(x => x.Name == cm[1]).OrderBy(x => Math.Abs(x.GetParameters().Length - args.Length)).FirstOrDefault()
				?? throw new ArgumentException("no method " + target);
			var ps = m.GetParameters();
			object[] values = ps.Select((p, i) => i >= args.Length ? null
				: args[i] is string s && p.ParameterType != typeof(string) ? Convert.ChangeType(s, p.ParameterType, CultureInfo.InvariantCulture)
				: args[i]).ToArray();
			try { m.Invoke(m.IsStatic ? null : c, values); }
			catch (TargetInvocationException e) { Scene.LogException(e.InnerException); }
		}

		static void Listen(GameObject g, string target)
		{
			if (g.GetComponent<Button>() is Button b) b.onClick.AddListener(() => Call(target));
			else if (g.GetComponent<Toggle>() is Toggle t) t.onValueChanged.AddListener(v => Call(target, v));
			else if (g.GetComponent<Dropdown>() is Dropdown d) d.onValueChanged.AddListener(v => Call(target, v));
			else if (g.GetComponent<InputField>() is InputField i) i.onEndEdit.AddListener(v => Call(target, v));
		}
	}
}
