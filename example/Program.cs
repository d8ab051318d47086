// Plays the engine's part: opens scene 0 and runs the player's commands from standard input, one
// a line, until "quit", the game quitting, or the end of input. See README.md for the commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Scenes.Boot ();
		Run (Console.In);
	}

	/// <summary>Runs the commands in the open scene, until "quit", the game quitting, or their end.</summary>
	public static void Run (TextReader input)
	{
		for (string line; !Engine.quit && (line = input.ReadLine ()?.Trim ()) != null && line != "quit";)
			Command (line);
	}

	static void Command (string line)
	{
		string[] words = line.Split (' ');
		string rest = line.Substring (words [0].Length).Trim ();
		switch (words [0]) {
		case "tap":
			Send (words [1], words.Length > 2 ? int.Parse (words [2]) : (object)null);
			break;
		case "click":
			UIButton.current = GameObject.Find (words [1]).GetComponent<UIButton> ();
			Send (words [2], null);
			UIButton.current = null;
			break;
		case "key":
			Engine.keys.Add (Enum.Parse<KeyCode> (words [1]));
			break;
		case "hit":
			GameObject.Find ("MotorBoat").SendMessage ("OnTriggerEnter", GameObject.Find (rest).GetComponent<Collider> ());
			break;
		case "wait":
			Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			return;
		case "show":
			Console.WriteLine (Show (Engine.objects.Find (o => o.name == rest)) ?? rest + " not found");
			return;
		default:
			Console.WriteLine ("unknown command: " + line);
			return;
		}
		Engine.Step ();
	}

	/// <summary>Sends the method to every script of the scene's active objects that has it.</summary>
	static void Send (string method, object value)
	{
		foreach (var o in Engine.objects.Where (o => o.activeSelf).ToList ())
			o.SendMessage (method, value);
	}

	static string Show (GameObject o)
	{
		if (o == null)
			return null;
		Vector3 p = o.transform.position, s = o.transform.localScale;
		string line = FormattableString.Invariant ($"{o.name} {(o.activeSelf ? "active" : "inactive")} pos ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) scale ({s.x:0.##}, {s.y:0.##}, {s.z:0.##})");
		foreach (var b in o.components.OfType<Behaviour> ()) {
			line += " " + b.GetType ().Name + (b.enabled ? " on" : " off");
			if (b is tk2dSprite sprite)
				line += " sprite " + sprite.Collection.spriteNames.ElementAtOrDefault (sprite.spriteId);
		}
		return line;
	}
}
