/*
 * Checks the level-over panel: what a won level shows and saves, how stars follow earnings against
 * the target, the one-off tomato reward after level 2, the failed screen with its sounds, and a
 * win on the last level.
 */
using UnityEngine;
using Xunit;

public class LevelOverTests
{
	const string Over = Play.Over;

	/// <summary>
	/// Looked up on each use, so it follows the UI Root of whichever scene is loaded at the time.
	/// </summary>
	static GameUIHandling UI { get { return GameObject.Find ("UI Root").GetComponent<GameUIHandling> (); } }

	static bool On (string path)
	{
		return Harness.Find (path).activeSelf;
	}

	/// <summary>Ends a level with these earnings against this target, as the last coin's landing does.</summary>
	static Commands Ended (int level, int target, int earned, int failedIndex = 1)
	{
		Commands player = Play.Level (level, true);
		DataEntry.leveltarget = target;
		DataEntry.levelcurrent_earning = earned;
		// Calling checkForLevelOver directly skips play. failedIndex picks the cause of a loss, 0
		// for a time-out and 1 otherwise, as the sound case shows.
		UI.checkForLevelOver (failedIndex);
		player.Type ("wait 3");
		return player;
	}

	[Fact]
	public void AWonLevelSavesItsUnlockStarsScoreAndCash ()
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		PlayerPrefsX.SetBool ("isTuotialActive", false);
		player.Type ("click UI Root/home_panel/play_btn");
		levelScreen_first.selectedLevel = levelScreen_first.lastOpenLevel = 1;
		// levelTotal_customer and leveltarget are set after the scene's first frame and before
		// play starts, which makes a two-customer level with a target of 20.
		DataEntry.serverdCustomer = 3;
		Application.LoadLevel ("PlayMode");
		player.Type ("wait 0.02");
		DataEntry.levelTotal_customer = 2;
		DataEntry.leveltarget = 20;
		player.Type ("wait 0.02", "click UI Root/target_panel/prompt/play_btn");
		Play.Orders (0, 6);
		player.Type ("tap Kitchen/burger_bun", "tap Kitchen/raw_tikki", "tap Kitchen/hotDog_bun", "tap Kitchen/raw_sas", "wait 10.1",
			"drag runTimeData/tikki onto runTimeData/burger", "drag runTimeData/sas onto runTimeData/sausage");
		Play.Customers (player);
		GameObject first = Harness.Find (Play.Customer (1) + "/Order/burger+tikki");
		// Orders come in shuffled order, so the burger goes to whichever customer holds the burger
		// order.
		string burgerTo = first != null ? Play.Customer (1) : Play.Customer (2);
		string hotDogTo = first != null ? Play.Customer (2) : Play.Customer (1);
		player.Type ("drag runTimeData/burger+tikki onto " + burgerTo, "drag runTimeData/sausage+sas onto " + hotDogTo,
			"tap CustomerGeneration/place1/bill_amount", "tap CustomerGeneration/place2/bill_amount");
		// Expected numbers: 12 + 12 earned and 4 + 4 tip, 32 in all. 24 reaches the target of 20
		// but not 26 (130 %), so one star; cash is 1000 + 32 = 1032, and highestScore and the
		// leaderboard take the 24 without tips.
		string output = Harness.Printed (() => player.Type ("wait 4"));
		Assert.True (On ("UI Root/levelOver_panel"));
		Assert.Equal ("Level 1", Play.Label (Over + "level_no"));
		Assert.Equal ("24", Play.Label (Over + "earn_now_lbl"));
		Assert.Equal ("8", Play.Label (Over + "tip_lbl"));
		Assert.Equal ("32", Play.Label (Over + "total_earnings_lbl"));
		Assert.Equal ("2", Play.Label (Over + "customer_served_lbl"));
		Assert.Equal ("1032", Play.Label (Over + "current_balance_lbl"));
		Assert.True (On (Over + "star1/fill"));
		Assert.False (On (Over + "star2/fill"));
		Assert.True (On (Over + "next_btn") && On (Over + "home_btn") && On (Over + "reload_btn"));
		Assert.Equal (new[] { true, true, false }, PlayerPrefsX.GetBoolArray ("unlockLevel_first") [0..3]);
		Assert.Equal (1, PlayerPrefsX.GetIntArray ("starLevel_first") [0]);
		Assert.Equal (24, PlayerPrefs.GetInt ("highestScore"));
		Assert.Equal (1032, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.Contains ("[leaderboard] Top Chef: score 24 submitted", output);

		// Next goes back home with the level screen open and the following level selected.
		player.Type ("click " + Over + "next_btn", "wait 1.1");
		Assert.Equal ("home", Application.loadedLevelName);
		Assert.True (On ("UI Root/levelScreen"));
		Assert.Equal (2, levelScreen_first.selectedLevel);
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void StarsComeAtTheTargetAndThirtyAndFiftyPercentAbove ()
	{
		// With a target of 100, 129 stays at one star, 130 and 149 give two, and 150 gives three.
		foreach (var (earned, stars) in new[] { (100, 1), (129, 1), (130, 2), (149, 2), (150, 3) }) {
			Ended (1, 100, earned);
			Assert.Equal (stars, PlayerPrefsX.GetIntArray ("starLevel_first") [0]);
			for (int s = 1; s <= 3; s++)
				Assert.Equal (s <= stars, On (Over + "star" + s + "/fill"));
		}
	}

	[Fact]
	public void WinningLevelTwoGivesTheTomatoOnce ()
	{
		Commands player = Ended (2, 10, 20);
		Assert.Equal (1, PlayerPrefs.GetInt ("isTomatoBought"));
		Assert.Equal (1, PlayerPrefs.GetInt ("tomatoUpdateNo_first"));
		Assert.Equal ("#isTomatoBought", PlayerPrefs.GetString ("newItemString"));
		Assert.True (On (Over + "open_item/3"));
		player.Type ("click " + Over + "open_item/bg");
		Assert.False (On (Over + "open_item"));

		// A second win of level 2 gives nothing new: newItemString stays empty and no item panel
		// shows.
		PlayerPrefs.SetString ("newItemString", "");
		Application.LoadLevel ("PlayMode");
		player.Type ("wait 0.04");
		UI.checkForLevelOver (1);
		player.Type ("wait 3");
		Assert.False (On (Over + "open_item"));
		Assert.Equal ("", PlayerPrefs.GetString ("newItemString"));
	}

	[Fact]
	public void ALostLevelShowsFailedWithTheSoundOfItsCause ()
	{
		foreach (var (index, sound) in new[] { (0, "LevelFailTimeOutSound"), (1, "LevelFailedSound") }) {
			string output = Harness.Printed (() => Ended (1, 100, 99, index));
			Assert.Contains ("[sound] " + sound, output);
			Assert.True (On (Over + "level_failed"));
			Assert.False (On (Over + "next_btn") || On (Over + "lvl_cmp") || On (Over + "star1"));
			// HasKey guards the lookup: with no saved unlock array there is nothing to check,
			// otherwise level 2 must still be locked.
			Assert.False (PlayerPrefs.HasKey ("unlockLevel_first") && PlayerPrefsX.GetBoolArray ("unlockLevel_first") [1]);
		}
	}

	[Fact]
	public void WinningTheLastLevelFinishesThePanel ()
	{
		// Level 51 is index 50 of the star array, and a 150 % win there still shows next and logs
		// no errors.
		Ended (51, 100, 150);
		Assert.True (On (Over + "next_btn"));
		Assert.Equal (3, PlayerPrefsX.GetIntArray ("starLevel_first") [50]);
		Assert.Empty (Runtime.errors);
	}
}
