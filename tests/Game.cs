// Runs the example as a new run of the game does, on the same scenes, and reads what it printed.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Game
{
	static StringWriter output;

	/// <summary>A new run: the game's singletons and the engine start afresh on scene 0.</summary>
	public static string Play (params string[] commands)
	{
		foreach (var type in new[] { typeof (GameManager), typeof (AdsHandler) })
			type.GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		Console.SetOut (output = new StringWriter ());
		Scenes.Boot ();
		return Then (commands);
	}

	/// <summary>More commands in the same run; returns all that the run printed.</summary>
	public static string Then (params string[] commands)
	{
		Program.Run (new StringReader (string.Join ("\n", commands)));
		return output.ToString ();
	}

	/// <summary>The commands that open level 1 of career mode and dismiss its briefing.</summary>
	public static readonly string[] Level1 = { "tap CareerModeUp", "tap LoadNextlevel 1", "wait 1", "tap okbtn", "wait 1" };

	public static GameObject Object (string name) => Engine.objects.Find (o => o.name == name);

	/// <summary>The lines that "show" printed for the objects whose names start so, in order.</summary>
	public static string[] Shown (string output, string name) =>
		output.Split ('\n').Where (l => l.StartsWith (name)).ToArray ();

	/// <summary>The name and "active" or "inactive".</summary>
	public static string Head (string shownLine) => shownLine.Split (" pos") [0];

	public static string X (string shownLine) => shownLine.Split ("pos (") [1].Split (',') [0];

	public static int Count (string output, string line) => output.Split ('\n').Count (l => l == line);
}
