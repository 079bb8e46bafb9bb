using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;

// Runs the program from its start (the player, as a user would) with the given commands, in a
// data folder of its own, and reads what it prints.
public class Player
{
	public static readonly string Root = FindRoot();
	public readonly string DataPath = Directory.CreateTempSubdirectory("fd-test-").FullName;
	public string Output = "";
	// Settings for the program's environment, beside its data folder.
	public readonly Dictionary<string, string> Environment = new();

	static string FindRoot()
	{
		var dir = new DirectoryInfo(AppContext.BaseDirectory);
		while (!File.Exists(Path.Combine(dir.FullName, "Assets", "Scene.txt"))) dir = dir.Parent;
		return dir.FullName;
	}

	public string Run(params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
		{
			WorkingDirectory = Root, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
		};
		start.Environment["UNITY_PERSISTENT_DATA"] = DataPath;
		foreach (var (key, value) in Environment) start.Environment[key] = value;
		using var p = Process.Start(start);
		var stderr = p.StandardError.ReadToEndAsync();
		p.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
		p.StandardInput.Close();
		Output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return Output + stderr.Result;
	}

	// The dump line of the first object of that name after the last command that matches `after`.
	public string Line(string name, string after = null)
	{
		string text = after == null ? Output : Output.Substring(Output.LastIndexOf("> " + after));
		var m = Regex.Match(text, @"^\s*" + Regex.Escape(name) + @" [^\n]*", RegexOptions.Multiline);
		Assert.True(m.Success, "no " + name + " in:\n" + text);
		return m.Value.Trim();
	}

	// The size (mm) that a dump line shows.
	public static float[] Size(string line) => Vec(line, "size");
	public static float[] Pos(string line) => Vec(line, "pos");
	static float[] Vec(string line, string key) =>
		Regex.Match(line, key + @"=\(([^)]*)\)").Groups[1].Value.Split(", ").Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	public static string Text(string line) => Regex.Match(line, "text=\"([^\"]*)\"").Groups[1].Value;
}
