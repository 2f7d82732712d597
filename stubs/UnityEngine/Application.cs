// A stand-in for the Unity engine, which can't be had here: the application, game time and the
// log.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;

		/// <summary>Scene n takes the place of the open one at the end of the frame.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void Quit() { Engine.quit?.Invoke(); }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
