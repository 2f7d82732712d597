using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
	// The scripts' static fields as a new run of the game has them.
	static readonly List<(FieldInfo field, object value)> statics = typeof(Menu).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsGenericParameter && !f.DeclaringType.ContainsGenericParameters)
		.Select(f => (f, f.GetValue(null))).ToList();

	protected Play()
	{
		foreach ((FieldInfo field, object value) in statics) field.SetValue(null, value);
		Console.SetOut(output);
		UnityEngine.Random.seed = 1;
		Host.Start(prefsFile);
	}

	protected void Do(params string[] commands) { foreach (string c in commands) Host.Run(c); }

	/// <summary>Continues a game saved in the level from the main menu.</summary>
	protected void Continue(int level)
	{
		PlayerPrefs.SetInt("level name", level);
		Do("wait 0.02", "tap ContinueOff", "wait 0.02");
	}

	protected static T Get<T>(string name) where T : Component { return Engine.Find(name).GetComponent<T>(); }

	protected static float Turn(string name) { return Engine.Find(name).transform.rotation.eulerAngles.y; }

	protected static GameObject O(string name) { return Engine.Find(name); }

	protected static bool On(string name) { return Engine.Find(name).activeSelf; }

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefsFile);
	}
}
