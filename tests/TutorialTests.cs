/*
 * Plays the level 1 tutorial from a fresh save through its numbered tut panels. The run clicks and
 * taps its way to the level complete panel and then on into level 2. A second test checks that a
 * patty left on the pan during the tutorial does not burn. Showing reads whether panel tutN is
 * active. Until waits for a panel to appear and fails with that panel's name if it never does.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static bool Showing (int step)
	{
		return Harness.Find ("UI Root/tutorial/tut" + step).activeSelf;
	}

	static void Until (Commands player, int step)
	{
		// 500 waits of 0.02 s give a panel up to 10 seconds before the assert fails.
		for (int i = 0; i < 500 && !Showing (step); i++)
			player.Type ("wait 0.02");
		Assert.True (Showing (step), "tut" + step);
	}

	/// <summary>A fresh save opens level 1 from the level screen: the tutorial.</summary>
	static Commands Tutorial ()
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		// Level 1 is chosen from the level screen, and the 1.1 s wait lets it load before the
		// first panel is checked.
		player.Type ("click UI Root/home_panel/play_btn", "wait 0.2", "click UI Root/levelScreen/levels/Scroll View/Panel_1/1", "wait 1.1");
		return player;
	}

	[Fact]
	public void AFreshSavePlaysTheTutorialToTheLevelCompletePanel ()
	{
		Commands player = Tutorial ();
		Assert.True (Showing (1));
		// The tutorial takes the place of the target panel that Play.Level clicks past in a normal
		// level.
		Assert.False (Harness.Find ("UI Root/target_panel").activeSelf);
		player.Type ("click UI Root/tutorial/tut1/ok_btn", "click UI Root/tutorial/tut2/ok_btn");
		Assert.True (Showing (3));
		// Three taps, patty first, bring panel 5; the 10.1 s of cooking that follow bring panel 6.
		player.Type ("tap Kitchen/raw_tikki", "tap Kitchen/burger_bun", "tap Kitchen/raw_tikki");
		Assert.True (Showing (5));
		player.Type ("wait 10.1");
		Assert.True (Showing (6));
		player.Type ("drag runTimeData/tikki onto runTimeData/burger");
		Until (player, 8);
		// While panel 8 shows, the customer's health stays at 100 across 3 seconds.
		Assert.Equal (100f, Harness.Find (Play.Customer (1)).GetComponent<CustomerHandling> ().currentHealth);
		player.Type ("wait 3");
		Assert.Equal (100f, Harness.Find (Play.Customer (1)).GetComponent<CustomerHandling> ().currentHealth);
		player.Type ("drag runTimeData/burger+tikki onto " + Play.Customer (1));
		Assert.True (Showing (9));
		player.Type ("tap CustomerGeneration/place1/bill_amount");
		Assert.True (Showing (10));
		player.Type ("click UI Root/tutorial/tut10/ok_btn");
		Until (player, 11);
		player.Type ("click UI Root/tutorial/tut11/ok_btn", "tap Kitchen/hotDog_bun", "tap Kitchen/raw_sas");
		Assert.True (Showing (14));
		player.Type ("wait 10.1");
		Assert.True (Showing (15));
		player.Type ("drag runTimeData/sas onto runTimeData/sausage");
		Assert.True (Showing (16));
		player.Type ("drag runTimeData/sausage+sas onto " + Play.Customer (1));
		Assert.True (Showing (17));
		// Collecting the hot dog bill ends the tutorial. After 3 s the last panel is gone, the
		// level complete panel shows its next button, and isTuotialActive is false.
		player.Type ("tap CustomerGeneration/place1/bill_amount", "wait 3");
		Assert.False (Showing (17));
		Assert.True (Harness.Find (Play.Over + "lvl_cmp").activeInHierarchy);
		Assert.True (Harness.Find (Play.Over + "next_btn").activeSelf);
		Assert.False (PlayerPrefsX.GetBool ("isTuotialActive"));

		// Level 2 then opens on its target panel, as a normal level does.
		player.Type ("click " + Play.Over + "next_btn", "wait 2.2", "click UI Root/levelScreen/levels/Scroll View/Panel_1/2", "wait 1.1");
		Assert.True (Harness.Find ("UI Root/target_panel").activeSelf);
		Assert.Equal ("Level 2", Play.Label ("UI Root/target_panel/prompt/level_no"));
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void InTheTutorialACookedPattyLeftOnThePanDoesNotBurn ()
	{
		Commands player = Tutorial ();
		// After 40 s on the pan the patty is still unburnt and still goes onto the bun.
		player.Type ("click UI Root/tutorial/tut1/ok_btn", "click UI Root/tutorial/tut2/ok_btn", "tap Kitchen/burger_bun", "tap Kitchen/raw_tikki", "wait 40");
		Assert.False (Harness.Find ("runTimeData/tikki").GetComponent<cookingHandling> ().isBurnt);
		player.Type ("drag runTimeData/tikki onto runTimeData/burger");
		Assert.NotNull (Harness.Find ("runTimeData/burger+tikki"));
		Until (player, 8);
	}
}
