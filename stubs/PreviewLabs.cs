// Stand-in for PreviewLabs.PlayerPrefs: the game's saved progress, kept in a file.
// Get* give the saved value (0 or "" when there is none), Set* change it, Flush writes all of it;
// the next run reads it back. The file is UNSTOPPABALL_PREFS, or unstoppaball.prefs in the working folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loaded_from;

		static string file { get { return Environment.GetEnvironmentVariable("UNSTOPPABALL_PREFS") ?? "unstoppaball.prefs"; } }

		static Dictionary<string, object> store()
		{
			if (values != null && loaded_from == file) return values;
			loaded_from = file;
			values = new Dictionary<string, object>();
			if (File.Exists(loaded_from))
				foreach (string line in File.ReadAllLines(loaded_from))
				{
					string[] part = line.Split('\t');
					if (part.Length == 3) values[part[1]] = part[0] == "int" ? (object)int.Parse(part[2]) : part[2];
				}
			return values;
		}

		public static int GetInt(string key) { object v; return store().TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return store().TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { store()[key] = value; }
		public static void SetString(string key, string value) { store()[key] = value; }

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in store())
				lines.Add((pair.Value is int ? "int" : "string") + "\t" + pair.Key + "\t" + pair.Value);
			File.WriteAllLines(loaded_from, lines);
		}
	}
}
