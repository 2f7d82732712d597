/*
 * Drives the game from text commands. Start hooks the engine to Scenes.Build and a quit flag, then
 * loads scene 0. Run splits each line into a command word and its argument and acts on the engine,
 * Input or the car. Game time advances only through Frames, which builds Input.touches from the
 * held buttons before each Engine.Frame and ages them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>The host's part that Unity plays: frames, the player's touches, keys and triggers.</summary>
public static class Host
{
	public static bool quit;
	/// <summary>
	/// Each button's phase for the next frame: Began becomes Stationary after one frame, and Ended
	/// is dropped.
	/// </summary>
	static readonly Dictionary<GameObject, TouchPhase> touches = new Dictionary<GameObject, TouchPhase>();

	/// <summary>Opens the saves in prefsFile and starts scene 0.</summary>
	public static void Start(string prefsFile)
	{
		PlayerPrefs.Open(prefsFile);
		Engine.loadScene = Scenes.Build;
		Engine.quit = () => { Console.WriteLine("quit"); quit = true; };
		quit = false;
		touches.Clear();
		Input.acceleration = Vector3.zero;
		Engine.Load(0);
	}

	public static void Run(string line)
	{
		// A count of 2 keeps the spaces inside the argument, so "show GUI menu" gives "show" and
		// "GUI menu".
		string[] word = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string command = word.Length > 0 ? word[0] : "";
		string arg = word.Length > 1 ? word[1].Trim() : "";
		// Null when the argument names no object, including when it is empty.
		GameObject o = Engine.Find(arg);
		switch (command)
		{
			case "": return;
			// Seconds become frames: "wait 1.5" runs 1.5 / 0.02 = 75 frames.
			case "wait": Frames((int)Math.Round(Number(arg) / Time.deltaTime)); return;
			case "speed":
				GameObject car = Engine.Find("volga");
				if (car == null) { Console.WriteLine("no car in this scene"); return; }
				// Converts km/h to m/s along z: "speed 72" gives 20.
				car.rigidbody.velocity = new Vector3(0, 0, Number(arg) / 3.6f);
				return;
			case "tilt": Input.acceleration = new Vector3(Number(arg), 0, 0); return;
			case "prefs":
				foreach (string[] p in PlayerPrefs.Lines().Select(l => l.Split('\t'))) Console.WriteLine(p[0] + " = " + p[2]);
				return;
			case "key":
				// Any key but escape falls through to the unknown-command message.
				if (arg != "escape") break;
				// Escape is held for exactly one frame, so GetKeyDown is true only in that frame.
				Input.keysDown.Add(KeyCode.Escape);
				Frames(1);
				Input.keysDown.Clear();
				return;
			case "show":
				// Materials are checked first, so a material hides an object of the same name.
				if (Scenes.materials.TryGetValue(arg, out Material m)) Console.WriteLine(arg + ": " + Fields(m));
				else if (o == null) Console.WriteLine("no object " + arg);
				else Show(o);
				return;
			case "tap": case "press": case "release":
				if (o == null || o.guiTexture == null) { Console.WriteLine("no button " + arg); return; }
				// A tap is Began for one frame, then Ended for the next. A press stays Stationary
				// until a release.
				if (command != "release") Touch(o, TouchPhase.Began);
				if (command != "press") Touch(o, TouchPhase.Ended);
				return;
			case "enter": case "exit":
				if (o == null) { Console.WriteLine("no object " + arg); return; }
				if (command == "enter") Engine.Enter(o); else Engine.Exit(o);
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	static float Number(string text)
	{
		// Text that does not parse gives 0; the decimal point must be a dot.
		float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		return value;
	}

	static void Touch(GameObject o, TouchPhase phase)
	{
		touches[o] = phase;
		Frames(1);
	}

	/// <summary>Runs n frames; a touch that began is held, one that ended is gone.</summary>
	static void Frames(int n)
	{
		// Stops early once a script has quit.
		for (int i = 0; i < n && !quit; i++)
		{
			// Each touch lands at the centre of its button: inset (100, 0, 100, 100) gives (150,
			// 50).
			Input.touches = touches.Select(t => new Touch { position = Centre(t.Key.guiTexture.pixelInset), phase = t.Value }).ToArray();
			Engine.Frame();
			// Copied first because the loop changes the dictionary.
			foreach (GameObject o in touches.Keys.ToArray())
				if (touches[o] == TouchPhase.Ended) touches.Remove(o); else touches[o] = TouchPhase.Stationary;
		}
		Input.touches = new Touch[0];
	}

	static Vector2 Centre(Rect r) { return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }

	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + ": " + (o.activeSelf ? "active" : "off") + ", position " + o.transform.position + ", rotation " + o.transform.rotation.eulerAngles);
		foreach (Component c in o.components)
			if (!(c is Transform))
				Console.WriteLine("  " + c.GetType().Name + ": " + (c is Behaviour b ? "enabled " + b.enabled + " " : "") + Fields(c));
	}

	/// <summary>The public fields and properties that the object's own class declares, with their values.</summary>
	static string Fields(object x)
	{
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		IEnumerable<string> fields = x.GetType().GetFields(flags).Select(f => f.Name + "=" + Text(f.GetValue(x)));
		// Indexers are skipped because GetValue without an index would throw.
		IEnumerable<string> properties = x.GetType().GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + "=" + Text(p.GetValue(x)));
		return string.Join(" ", fields.Concat(properties));
	}

	static string Text(object value)
	{
		switch (value)
		{
			case null: return "null";
			case GameObject g: return g.name;
			case Component c: return c.gameObject.name;
			case Material m: return m.name;
			case Texture t: return t.name;
			// 0.123456 prints as 0.123.
			case float f: return Math.Round(f, 3).ToString(CultureInfo.InvariantCulture);
			default: return value.ToString();
		}
	}
}
