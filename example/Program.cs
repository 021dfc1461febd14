using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part for the game's scripts. It reads commands from standard input, one a line:
/// click Type.Method (a button press, then one frame), key Escape (then one frame), frames N, show.
/// End of input, or Application.Quit, ends it. Prefs are kept in playerprefs.txt in the working folder.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start("playerprefs.txt");
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ');
		switch (words[0])
		{
			case "click":
				string[] target = words[1].Split('.');
				MonoBehaviour script = Host.Scripts.FirstOrDefault(s => s.GetType().Name == target[0]);
				if (script == null)
				{
					Console.WriteLine("no running " + target[0]);
					return;
				}
				script.GetType().GetMethod(target[1]).Invoke(script, null);
				Frame();
				break;
			case "key":
				Host.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Frame();
				break;
			case "frames":
				for (int i = int.Parse(words[1]); i > 0 && !Host.HasQuit; i--)
				{
					Host.Frame();
				}
				break;
			case "show":
				Console.WriteLine("scene " + Application.loadedLevelName);
				foreach (GameObject shown in Host.Objects)
				{
					Text text = shown.GetComponent<Text>();
					Console.WriteLine("  " + shown.name + (shown.activeSelf ? " on" : " off") + (text ? ": " + text.text : ""));
				}
				Console.WriteLine("volume " + AudioListener.volume + ", time scale " + Time.timeScale);
				break;
			default:
				Console.WriteLine("commands: click Type.Method, key Escape, frames N, show");
				break;
		}
	}

	/// <summary>One frame; when it ends with a load, one more, so that the new scene has started as Unity shows it.</summary>
	public static void Frame()
	{
		if (Host.Frame())
		{
			Host.Frame();
		}
	}
}
