/*
 * Checks that the first frame seeds the default prefs but leaves saved ones alone, and that boot
 * shows the loading screen, reaches home and keeps the Engine object.
 */
using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void AllPrefabKeysSeedsDefaultsOnceAndKeepsSavedValues ()
	{
		Harness.Fresh ();
		Runtime.Run (0.02f);
		Assert.Equal (1000, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.True (PlayerPrefsX.GetBool ("isTuotialActive"));
		Assert.Equal (10, PlayerPrefs.GetInt ("cupcake1_count"));
		Assert.Equal (1, PlayerPrefs.GetInt ("music_on"));
		Assert.Equal (8, PlayerPrefs.GetInt ("TikkiBurnTime_first"));

		PlayerPrefs.SetInt ("Total_Cash", 250);
		// Reset and reloading Engine without a new prefs path acts as a restart that keeps the
		// saved file.
		Runtime.Reset ();
		Runtime.LoadScene ("Engine");
		Runtime.Run (0.02f);
		Assert.Equal (250, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void BootShowsTheLoadingScreenThenLoadsHome ()
	{
		Harness.Fresh ();
		Assert.Equal ("Engine", Application.loadedLevelName);
		Assert.True (Harness.Find ("Engine/LoadingScreen").activeInHierarchy);
		// Capped at 200 frames of 0.02 s, which is four simulated seconds.
		for (int i = 0; i < 200 && Application.loadedLevelName != "home"; i++)
			Runtime.Step (0.02f);
		Assert.Equal ("home", Application.loadedLevelName);
		Assert.NotNull (GameObject.Find ("Engine"));
		Runtime.Run (1.1f);
		Assert.False (Harness.Find ("Engine/LoadingScreen").activeSelf);
		Assert.Empty (Runtime.errors);
	}
}
