/*
 * Builds the scene named by the single argument, then passes each line of standard input to Do
 * until the input ends, and finally sends OnApplicationQuit to every script on an active object.
 * Do maps the first word of a line onto an Engine input call, a PlayerPrefs write, a message or a
 * dump of every object's name, tag, activity, transform and sprite.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part: builds one scene, then runs the commands read one a line until the end of the
/// input, when every script gets OnApplicationQuit.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.WriteLine("Usage: dotnet run --project example -- map|review|deer|path|collision|gui < commands");
			return;
		}
		Run(args[0], Console.In);
	}

	public static MonoBehaviour Run(string scene, TextReader commands)
	{
		MonoBehaviour script = Scenes.Build(scene);
		for (string line; (line = commands.ReadLine()) != null;) Do(line);
		Engine.Send("OnApplicationQuit");
		return script;
	}

	public static void Do(string command)
	{
		// RemoveEmptyEntries collapses runs of spaces, so a blank line gives no words and takes
		// the empty case. Arguments are read by position and parsed unchecked, so a missing or
		// non-numeric one throws out of Do.
		string[] word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word[0])
		{
			case "": break;
			case "set": PlayerPrefs.SetInt(word[1], int.Parse(word[2])); break;
			case "click": Engine.Click(float.Parse(word[1]), float.Parse(word[2])); break;
			case "key": Engine.Key(Enum.Parse<KeyCode>(word[1])); break;
			case "wait": Engine.Wait(float.Parse(word[1])); break;
			case "send": Engine.Send(word[1]); break;
			case "pause": Engine.Send("OnApplicationPause", true); break;
			case "resume": Engine.Send("OnApplicationPause", false); break;
			case "show":
				foreach (GameObject o in Engine.Objects)
					Console.WriteLine($"{o.name} tag={o.tag} {(o.activeInHierarchy ? "active" : "inactive")} position={o.transform.position} rotation={o.transform.rotation} sprite={o.GetComponent<SpriteRenderer>()?.sprite?.name ?? "-"}");
				break;
			default: Console.WriteLine("Unknown command: " + command); break;
		}
	}
}
