using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Each test plays the example as a player would, with its commands, from empty PlayerPrefs in a
/// file of its own; what the game prints is kept in output.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string prefsFile = Path.GetTempFileName();
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Console.SetOut(output);
		UnityEngine.Random.seed = 1;
		Host.Start(prefsFile);
	}

	protected void Do(params string[] commands) { foreach (string c in commands) Host.Run(c); }

	protected static GameObject O(string name) { return Engine.Find(name); }

	protected static bool On(string name) { return Engine.Find(name).activeSelf; }

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefsFile);
	}
}
