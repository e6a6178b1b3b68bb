/*
 * Plays whole levels through typed commands and reads labels, prefs and DataEntry to check level
 * data from the levels table, the countdown with pause, restart and home, the ten-second timer
 * loop, equipment and making times from saved counts, and order prices. One case runs the player
 * as its own process, so the first level is checked with statics as a new process has them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	const string Prompt = "UI Root/target_panel/prompt/";

	[Fact]
	public void ALevelShowsItsTargetCountsDownPausesRestartsAndGoesHome ()
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		PlayerPrefsX.SetBool ("isTuotialActive", false);
		// Only levels 1 to 3 are unlocked, so level 3 can be picked from the first panel.
		PlayerPrefsX.SetBoolArray ("unlockLevel_first", Enumerable.Range (0, 51).Select (i => i < 3).ToArray ());
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2", "click UI Root/levelScreen/levels/Scroll View/Panel_1/3", "wait 1.1");
		Assert.Equal ("PlayMode", Application.loadedLevelName);
		Assert.Equal ("Level 3", Play.Label (Prompt + "level_no"));
		Assert.Equal ("9", Play.Label (Prompt + "customer_lbl"));
		Assert.Equal ("54s", Play.Label (Prompt + "time_lbl"));
		Assert.Equal ("76", Play.Label (Prompt + "coin_lbl"));
		// The target panel holds the game at timeScale 0 until play is clicked.
		Assert.Equal (0f, Time.timeScale);
		Assert.False (Harness.Find ("Engine/LoadingScreen").activeSelf);

		player.Type ("click " + Prompt + "play_btn", "wait 2");
		Assert.Equal ("00:51", Play.Label ("UI Root/HUD/currentTime_lbl"));
		// Three paused seconds leave the clock at 00:51, and one running second after resume takes
		// it to 00:50.
		player.Type ("click UI Root/HUD/pause_btn", "wait 3");
		Assert.Equal ("00:51", Play.Label ("UI Root/HUD/currentTime_lbl"));
		Assert.Equal ("76", Play.Label ("UI Root/paused_panel/prompt/target_lbl"));
		Assert.Equal ("0", Play.Label ("UI Root/paused_panel/prompt/score_lbl"));
		player.Type ("click UI Root/paused_panel/prompt/resume_btn", "wait 1");
		Assert.Equal ("00:50", Play.Label ("UI Root/HUD/currentTime_lbl"));
		Assert.False (Harness.Find ("UI Root/paused_panel").activeSelf);

		// Restart reloads to the target panel, and the in-app button still opens its panel there.
		// Going home sets timeScale back to 1.
		player.Type ("click UI Root/HUD/pause_btn", "click UI Root/paused_panel/prompt/restart_btn", "wait 0.04");
		Assert.True (Harness.Find ("UI Root/target_panel").activeSelf);
		player.Type ("click UI Root/HUD/inapp_btn");
		Assert.True (Harness.Find ("UI Root/InAppPanel").activeSelf);
		player.Type ("click " + Prompt + "play_btn", "click UI Root/HUD/pause_btn", "click UI Root/paused_panel/prompt/home_btn", "wait 0.04");
		Assert.Equal ("home", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void TheTimerLoopStartsAtTenSecondsAndFollowsTheGame ()
	{
		Commands player = Play.Level (1, true);
		// With 12 s left, the loop is absent at 1.5 s and playing by 2.5 s, so it starts once
		// about ten seconds remain. Pause stops it and resume starts it again.
		DataEntry.level_time = 12;
		player.Type ("wait 1.5");
		Assert.Null (GameObject.Find ("MusicLoopInstance(TimerRemainingSound)"));
		player.Type ("wait 1");
		AudioSource loop = GameObject.Find ("MusicLoopInstance(TimerRemainingSound)").GetComponent<AudioSource> ();
		Assert.True (loop.isPlaying);
		Assert.Equal ("clock", Harness.Find ("UI Root/HUD/time_icon").GetComponent<Animation> ().lastPlayed);
		player.Type ("click UI Root/HUD/pause_btn");
		Assert.False (loop.isPlaying);
		player.Type ("click UI Root/paused_panel/prompt/resume_btn");
		Assert.True (loop.isPlaying);
		// Ten more seconds run the clock out, which sets isTimeOver and removes the loop object.
		player.Type ("wait 10");
		Assert.True (GameUIHandling.isTimeOver);
		Assert.Null (GameObject.Find ("MusicLoopInstance(TimerRemainingSound)"));
	}

	[Fact]
	public void TheFirstLevelAfterAStartOfThePlayerHasItsData ()
	{
		// Player.dll runs in its own process with a new prefs file named through PLAYERPREFS_FILE,
		// and the commands come on standard input, one per line.
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", Path.Combine (AppContext.BaseDirectory, "Player.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.Environment ["PLAYERPREFS_FILE"] = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".json");
		using (Process player = Process.Start (start)) {
			player.StandardInput.Write ("wait 2\nclick UI Root/home_panel/play_btn\nwait 0.2\nclick UI Root/levelScreen/levels/Scroll View/Panel_1/1\nwait 1.1\nshow UI Root/HUD\n");
			// Closing input ends the command stream. Output is read to the end before WaitForExit
			// so that a full pipe cannot block the child.
			player.StandardInput.Close ();
			string output = player.StandardOutput.ReadToEnd ();
			player.WaitForExit ();
			// show prints the HUD's labels, and level 1 has a target of 20 and 5 customers.
			Assert.Contains ("target_lbl \"20\"", output);
			Assert.Contains ("customer_lbl \"5\"", output);
		}
	}

	[Fact]
	public void ALevelsTableFillsItsShuffledOrderLists ()
	{
		Play.Level (3, false);
		Assert.Equal (76, DataEntry.leveltarget);
		Assert.Equal (54, DataEntry.level_time);
		Assert.Equal (9, DataEntry.levelTotal_customer);
		// Level 3 has 9 customers with order sizes 1, 1, 1, 1, 1, 2, 2, 2, 3, which is 14 items in
		// all, matching the 14 entries of the item list.
		Assert.Equal (new[] { 0, 0, 0, 0, 0, 2, 2, 2, 2, 6, 6, 6, 6, 6 }, Play.Data.customerItemsList.OrderBy (i => i));
		Assert.Equal (new[] { 1, 1, 1, 1, 1, 2, 2, 2, 3 }, Play.Data.customerOrderNoList.OrderBy (i => i));
		// For levels 22 and 34, the number of order sizes equals the customer total.
		foreach (int level in new[] { 22, 34 }) {
			Play.Level (level, false);
			Assert.Equal (Play.Data.customerOrderNoList.Count, DataEntry.levelTotal_customer);
		}
	}

	[Fact]
	public void EquipmentAndMakingTimesFollowTheSavedCounts ()
	{
		Play.Level (1, false, "TikkiPanCount_first", 2, "TikkiPanUpgradeNo_first", 5, "SauPanCount_first", 3, "sasPanUpgradeNo_first", 2,
			"FryCount_first", 1, "fryMachineUpgradeNo_first", 1, "DrinkMachineCount_first", 1, "drinkMachineUpgradeNo_first", 3,
			"isCupcake2Bought", 1, "isTomatoBought", 1, "BurgerPlaceCount_first", 2);
		DataEntry de = Play.Data;
		// Each count switches on that many pans or machines, starting from the first. Cupcake 2
		// alone shows the second cupcake and the tomato shows the first topping. Two burger places
		// leave only the third lock showing, while the hot dog places keep their last two locks.
		Assert.Equal (new[] { true, true, false }, de.tikkkiPan.Select (g => g.activeSelf));
		Assert.Equal (new[] { true, true, true }, de.sasPan.Select (g => g.activeSelf));
		Assert.True (de.fryMachine [0].activeSelf);
		Assert.Equal (new[] { true, false }, de.drinkMachine.Select (g => g.activeSelf));
		Assert.Equal (new[] { false, true }, de.cupcake.Select (g => g.activeSelf));
		Assert.Equal (new[] { true, false, false }, de.topping.Select (g => g.activeSelf));
		Assert.Equal (new[] { false, false, true }, de.bugerLock.Select (g => g.activeSelf));
		Assert.Equal (new[] { false, true, true }, de.hotdogLock.Select (g => g.activeSelf));
		// After the level loads, the tikki pan upgrade of 5 reads back as 3. The making times are
		// 6 s for patties at upgrade 3, 8 s for sausages at 2, 10 s for fries at 1 and 6 s for
		// drinks at 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("TikkiPanUpgradeNo_first"));
		Assert.Equal (6, PlayerPrefs.GetInt ("TikkiMakingTime_first"));
		Assert.Equal (8, PlayerPrefs.GetInt ("SasMakingTime_first"));
		Assert.Equal (10, PlayerPrefs.GetInt ("FryMakingTime_first"));
		Assert.Equal (6, PlayerPrefs.GetInt ("DrinkMakingTime_first"));
	}

	[Fact]
	public void OrdersArePricedByTheirUpgradeLevels ()
	{
		// Burger upgrade 2 and patty upgrade 3 raise burger+tikki to 16, against 12 at the
		// starting upgrades. sausage+sas at its defaults costs 12, and fry gives 0.
		Play.Level (1, false, "burgerUpdateNo_first", 2, "tikkiUpdateNo_first", 3);
		Assert.Equal (16, Play.Data.itemPricetoPay ("burger+tikki"));
		Assert.Equal (12, Play.Data.itemPricetoPay ("sausage+sas"));
		Assert.Equal (0, Play.Data.itemPricetoPay ("fry"));
	}
}
