using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

// Plays the built example as its own process, one play of the game, and reads back what it printed.
public class Game
{
	// From the start of scene1: the intro, the battery, the machine and the arrow, then the climb, the machine and the arrow of scene2.
	public const string Started = "wait 27\n";
	public const string Scene1 = Started + "click light_bulb\nwait 6\nclick light_machine_1\nwait 12\n";
	public const string ToScene2 = Scene1 + "click arrow\nwait 12\n";
	public const string Climbed = ToScene2 + "click light_bulb_3\nwait 22\nclick floor\nwait 17\n";
	public const string ToScene3 = Climbed + "click light_machine_2\nwait 12\nclick arrow1\nwait 6\n";

	public readonly string[] Lines;

	public Game(string commands, string scene = "scene1")
	{
		var start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\" " + scene)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		using var process = Process.Start(start);
		var output = process.StandardOutput.ReadToEndAsync();
		process.StandardInput.Write(commands);
		process.StandardInput.Close();
		process.WaitForExit();
		Lines = output.Result.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	}

	// Commands that show each named object every step seconds, count times.
	public static string Every(double step, int count, params string[] names)
	{
		var text = new StringBuilder();
		for (int i = 0; i < count; i++)
		{
			text.Append("wait " + step.ToString(CultureInfo.InvariantCulture) + "\n");
			foreach (var name in names) text.Append("show " + name + "\n");
		}
		return text.ToString();
	}

	// The states that show printed for an object, in order: its key=value pairs, and its words under their own name.
	public List<Dictionary<string, string>> Shows(string name) =>
		Lines.Where(l => l.StartsWith(name + " x=")).Select(l =>
		{
			var state = new Dictionary<string, string>();
			foreach (var word in l.Substring(name.Length + 1).Split(' '))
			{
				var pair = word.Split('=');
				state[pair[0]] = pair.Length > 1 ? pair[1] : "";
			}
			return state;
		}).ToList();

	public static float Number(Dictionary<string, string> state, string key) => float.Parse(state[key], CultureInfo.InvariantCulture);

	// The frame indexes that an object's texture showed.
	public HashSet<int> Frames(string name) => Shows(name).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet();

	public static bool Range(HashSet<int> frames, int from, int to) => Enumerable.Range(from, to - from + 1).All(frames.Contains);
}
