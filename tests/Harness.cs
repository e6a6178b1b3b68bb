using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>A fresh start of the game for each test: empty prefs file, no objects, the game's statics as a new process has them.</summary>
public static class Harness
{
	public static Commands Fresh (bool boot = true)
	{
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "prefs-" + System.Guid.NewGuid () + ".json");
		Runtime.Reset ();
		Runtime.errors.Clear ();
		levelScreen_first.unlockLevel_first = new bool[51];
		levelScreen_first.starLevel_first = new int[51];
		levelScreen_first.selectedLevel = levelScreen_first.lastOpenLevel = levelScreen_first.levelLastStar = 0;
		home.isFromGamePlay = false;
		GamePlayHandling.isOfflineMode = true;
		DataEntry.serverdCustomer = 0;
		StoreManagerScript.isOnceUpdateValue = false;
		Commands player = new Commands ();
		if (boot)
			player.Boot ();
		return player;
	}

	/// <summary>Saves int prefs given as key, value pairs.</summary>
	public static void Save (params object[] prefs)
	{
		for (int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt ((string)prefs [i], (int)prefs [i + 1]);
	}

	/// <summary>Runs typed lines as the player's standard input would bring them.</summary>
	public static void Type (this Commands player, params string[] lines)
	{
		foreach (string line in lines)
			player.Execute (line);
	}

	/// <summary>What the game prints while the action runs.</summary>
	public static string Printed (System.Action action)
	{
		TextWriter was = System.Console.Out;
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		try {
			action ();
		} finally {
			System.Console.SetOut (was);
		}
		return output.ToString ();
	}

	public static GameObject Find (string path)
	{
		return Commands.Find (path, false);
	}
}
