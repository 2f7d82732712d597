using System;
using UnityEngine;

/// <summary>Starts scene 0 and runs one command a line from standard input.</summary>
public static class Program
{
	public static void Main()
	{
		Host.Start("volga.prefs");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) Host.Run(line);
		// Unity writes PlayerPrefs when the application ends.
		PlayerPrefs.Save();
	}
}
