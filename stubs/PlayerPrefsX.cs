/*
 * Stand-in for the PlayerPrefsX helper: bools and arrays stored in PlayerPrefs under the same key
 * (a bool as 1/0, an array as its comma-separated values), so PlayerPrefs.HasKey sees them.
 */
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

	public static void SetIntArray(string key, int[] intArray) { PlayerPrefs.SetString(key, string.Join(",", intArray)); }

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s.Length == 0 ? new int[0] : Array.ConvertAll(s.Split(','), int.Parse);
	}

	public static void SetBoolArray(string key, bool[] boolArray) { SetIntArray(key, Array.ConvertAll(boolArray, b => b ? 1 : 0)); }

	public static bool[] GetBoolArray(string key) { return Array.ConvertAll(GetIntArray(key), i => i == 1); }
}
