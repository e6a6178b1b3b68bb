/*
 * Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in a JSON file so that
 * progress survives a restart of the player. The file is PlayerPrefs.path: the environment
 * variable PLAYERPREFS_FILE, else playerprefs.json in the working folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, JsonElement> values;

		/// <summary>The file that holds the prefs; setting it loads that file (a missing one is empty).</summary>
		public static string path
		{
			get { return file ?? (file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json"); }
			set { file = value; values = null; }
		}

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void DeleteKey(string key) { Values.Remove(key); Save(); }

		static void Save() { File.WriteAllText(path, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true })); }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, value); }

		public static string GetString(string key) { return GetString(key, ""); }

		public static string GetString(string key, string defaultValue)
		{
			return Values.TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
		}

		public static void SetString(string key, string value) { Set(key, value); }

		/// <summary>Every saved key and value, in the file's form (for the player's prefs command).</summary>
		public static string Dump() { return JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }); }
	}
}
