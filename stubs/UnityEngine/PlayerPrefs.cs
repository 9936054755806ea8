// Stands in for the engine's UnityEngine.PlayerPrefs: the keys live in memory and Save (and
// Application.Quit) writes them to PlayerPrefs.json under Application.persistentDataPath; they are read
// from there on first use, so a save survives a restart.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		class Stored
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Stored loaded;

		static string filePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Stored prefs
		{
			get
			{
				if (loaded == null)
				{
					loaded = File.Exists(filePath) ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(filePath)) ?? new Stored() : new Stored();
				}
				return loaded;
			}
		}

		static void forget(string key)
		{
			prefs.ints.Remove(key);
			prefs.floats.Remove(key);
			prefs.strings.Remove(key);
		}

		public static void SetInt(string key, int value) { forget(key); prefs.ints[key] = value; }
		public static void SetFloat(string key, float value) { forget(key); prefs.floats[key] = value; }
		public static void SetString(string key, string value) { forget(key); prefs.strings[key] = value; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return prefs.ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { float v; return prefs.floats.TryGetValue(key, out v) ? v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return prefs.strings.TryGetValue(key, out v) ? v : defaultValue; }

		public static bool HasKey(string key)
		{
			return prefs.ints.ContainsKey(key) || prefs.floats.ContainsKey(key) || prefs.strings.ContainsKey(key);
		}

		public static void DeleteKey(string key) { forget(key); }

		public static void DeleteAll()
		{
			loaded = new Stored();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			File.WriteAllText(filePath, JsonSerializer.Serialize(prefs));
		}

		internal static void saveIfUsed()
		{
			if (loaded != null)
			{
				Save();
			}
		}

		internal static void unload()
		{
			loaded = null;
		}
	}
}
