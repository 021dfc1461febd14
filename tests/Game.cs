using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game afresh through the start's own builder, with its prefs in a new file.</summary>
public abstract class Game : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		File.Delete(prefs);
		Console.SetOut(output);
		Restart();
	}

	/// <summary>Starts the program again on the same prefs file, as the start does.</summary>
	protected void Restart()
	{
		Scenes.Start(prefs);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Run(command);
		}
	}

	protected static GameObject Obj(string name)
	{
		return Host.Objects.First(o => o.name == name);
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Program.Frame();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}
