// A stand-in for the Unity engine, which can't be had here: the saved settings, kept in a file
// that the host names.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Reads the store back from the file that an earlier Save wrote.</summary>
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t');
				values[part[0]] = part[1] == "int" ? int.Parse(part[2], CultureInfo.InvariantCulture) : (object)float.Parse(part[2], CultureInfo.InvariantCulture);
			}
		}

		/// <summary>Each saved key as "key, type, value", in the order the store holds them.</summary>
		public static IEnumerable<string> Lines()
		{
			return values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : "float") + "\t" + ((System.IFormattable)v.Value).ToString(null, CultureInfo.InvariantCulture));
		}

		public static void Save() { if (file != null) File.WriteAllLines(file, Lines()); }

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
	}
}
