/*
 * Drives the play scene through typed player commands (taps, drags onto targets and waits in game
 * seconds) and checks the kitchen rules by the objects, tags, prefs and statics they leave behind.
 * Each case sets up a level and its orders first, then serves, cooks, refills or lets time run.
 * The order of the commands is part of what is checked.
 */
using UnityEngine;
using Xunit;

public class KitchenTests
{
	[Fact]
	public void ACustomerIsServedThroughTheKitchenAndPays ()
	{
		Commands player = Play.Waiting (Play.Burger, 0, 0, 0, 0, 0);
		string customer = Play.Customer (1);
		player.Type ("drag runTimeData/burger+tikki onto " + customer, "wait 0.1");
		Assert.Null (Harness.Find ("runTimeData/burger+tikki"));
		Assert.Equal ("served", Harness.Find (customer + "/Order/burger+tikki").tag);
		Assert.True (Harness.Find ("CustomerGeneration/place1/bill_amount").activeSelf);
		Assert.Equal (4, DataEntry.leveltip);

		// Serving at full patience set the tip to 4. Collecting the bill adds only the burger's
		// price, 12, to the 1000 starting coins, so the tip is not yet in Total_Cash.
		player.Type ("tap CustomerGeneration/place1/bill_amount", "wait 1");
		Assert.Equal ("12", Play.Label ("UI Root/HUD/currentTarget_lbl"));
		Assert.Equal (1012, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.False (Harness.Find ("CustomerGeneration/place1/anim").activeSelf);
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void ItemsGoOnlyToAMatchingOrderOrTheDustbin ()
	{
		Commands player = Play.Waiting (Play.HotDog, 0, 0, 0, 0, 0);
		// A hot dog dragged onto a customer who ordered a burger is refused: the hot dog survives,
		// the order keeps the Untagged tag and the item snaps back to the hot dog bun's first
		// place.
		player.Type ("drag runTimeData/sausage+sas onto " + Play.Customer (1), "wait 1");
		GameObject hotDog = Harness.Find ("runTimeData/sausage+sas");
		Assert.NotNull (hotDog);
		Assert.Equal ("Untagged", Harness.Find (Play.Customer (1) + "/Order/burger+tikki").tag);
		Assert.Equal (Harness.Find ("Kitchen/hotDog_bun").GetComponent<raw_data> ().place1.transform.position, hotDog.transform.position);

		// Only the dustbin takes an item that no order wants, destroying it and playing its
		// animation.
		player.Type ("drag runTimeData/sausage+sas onto Kitchen/Dustbin", "wait 0.1");
		Assert.Null (Harness.Find ("runTimeData/sausage+sas"));
		Assert.Equal ("dustbin_anim", Harness.Find ("Kitchen/Dustbin").GetComponent<Animation> ().lastPlayed);
	}

	[Fact]
	public void PatienceFallsThroughTheFacesSetsTheTipAndEndsInLeaving ()
	{
		Commands player = Play.Waiting (Play.Burger, 0, 0, 0, 0, 0);
		GameObject customer = Harness.Find (Play.Customer (1));
		CustomerHandling ch = customer.GetComponent<CustomerHandling> ();
		// With health set to 45, 0.6 s of draining moves the face to exp2 and the order bubble to
		// smile2, and serving then pays a tip of 2 instead of 4.
		ch.currentHealth = 45;
		player.Type ("wait 0.6");
		Assert.True (Harness.Find (Play.Customer (1) + "/customer/expression/exp2").activeSelf);
		Assert.True (Harness.Find (Play.Customer (1) + "/Order/smile2").activeSelf);
		player.Type ("drag runTimeData/burger+tikki onto " + Play.Customer (1));
		Assert.Equal (2, DataEntry.leveltip);

		GameObject other = Harness.Find (Play.Customer (2));
		other.GetComponent<CustomerHandling> ().currentHealth = 41;
		player.Type ("wait 0.3");
		Assert.True (Harness.Find (Play.Customer (2) + "/customer/expression/exp3").activeSelf);
		// At 0.5 health the next 0.6 s empties the bar, so this customer leaves unserved: the tip
		// stays 2, no bill shows at place2 and slot 1 of generatedCustomer holds a different
		// object.
		other.GetComponent<CustomerHandling> ().currentHealth = 0.5f;
		player.Type ("wait 0.6");
		Assert.Equal (2, DataEntry.leveltip);
		Assert.False (Harness.Find ("CustomerGeneration/place2/bill_amount").activeSelf);
		Assert.True (Play.Generation.generatedCustomer [1] != other);
	}

	[Fact]
	public void PlatesAndPansHoldWhatTheirCountsAllow ()
	{
		// There are two burger places and one patty pan, so the third bun tap and the second patty
		// tap add nothing.
		Commands player = Play.Level (1, true, "BurgerPlaceCount_first", 2, "TikkiPanCount_first", 1);
		player.Type ("tap Kitchen/burger_bun", "tap Kitchen/burger_bun", "tap Kitchen/burger_bun", "tap Kitchen/raw_tikki", "tap Kitchen/raw_tikki");
		Assert.NotNull (Harness.Find ("runTimeData/burger#2"));
		Assert.Null (Harness.Find ("runTimeData/burger#3"));
		Assert.Null (Harness.Find ("runTimeData/tikki#2"));
		// Moving the cooked patty onto a bun frees the only pan, so the next raw patty tap makes a
		// new one.
		player.Type ("wait 10.1", "drag runTimeData/tikki onto runTimeData/burger", "tap Kitchen/raw_tikki");
		Assert.NotNull (Harness.Find ("runTimeData/tikki"));
	}

	[Fact]
	public void PattiesCookForTheirMakingTimeThenBurnAndOnlyTheDustbinTakesThemBurnt ()
	{
		Commands player = Play.Level (1, true, "TikkiPanUpgradeNo_first", 2);
		// The drag at 7.8 s is refused because the patty is not cooked yet, so it is still found
		// as runTimeData/tikki.
		player.Type ("tap Kitchen/burger_bun", "tap Kitchen/raw_tikki", "wait 7.8", "drag runTimeData/tikki onto runTimeData/burger");
		cookingHandling patty = Harness.Find ("runTimeData/tikki").GetComponent<cookingHandling> ();
		Assert.False (patty.isCooked);
		// Paused seconds do not count. With 7.8 s before the pause and 0.2 s after it the patty
		// has cooked, so its making time at pan upgrade 2 falls within those 8 s.
		player.Type ("click UI Root/HUD/pause_btn", "wait 2", "click UI Root/paused_panel/prompt/resume_btn", "wait 0.2");
		Assert.True (patty.isCooked);
		Assert.True (Harness.Find ("runTimeData/tikki/cooked_circle").activeSelf);
		// At 15.6 s of unpaused cooking the patty is not burnt, by 16.0 s it is, and a burnt patty
		// no longer joins the bun.
		player.Type ("wait 7.6");
		Assert.False (patty.isBurnt);
		player.Type ("wait 0.4", "drag runTimeData/tikki onto runTimeData/burger", "wait 1");
		Assert.True (patty.isBurnt);
		Assert.NotNull (Harness.Find ("runTimeData/tikki"));
		Assert.NotNull (Harness.Find ("runTimeData/burger"));
		// The dustbin removes the burnt patty, and raw_data.tikki1 ends up null.
		player.Type ("drag runTimeData/tikki onto Kitchen/Dustbin");
		Assert.Null (Harness.Find ("runTimeData/tikki"));
		Assert.True (raw_data.tikki1 == null);
	}

	[Fact]
	public void CupcakesLastWhileTheirCountAndRefillsCostCoins ()
	{
		// With one cupcake in stock, serving it drops the count to 0 and swaps the cupcake for the
		// empty marker.
		Commands player = Play.Level (1, true, "isCupcake1Bought", 1, "cupcake1_count", 1, "Total_Cash", 150);
		Play.Orders (8, 8, 8, 8, 8);
		Play.Customers (player);
		player.Type ("drag Kitchen/cupcakes/cupcake_place1/cupcake1 onto " + Play.Customer (1), "wait 0.1");
		Assert.Equal (0, PlayerPrefs.GetInt ("cupcake1_count"));
		Assert.Null (Harness.Find ("Kitchen/cupcakes/cupcake_place1/cupcake1"));
		Assert.True (Harness.Find ("Kitchen/cupcakes/cupcake_place1/empty").activeSelf);

		// A refill sets the count to 10 and costs 100 coins (150 down to 50). The second refill,
		// with only 50 coins, is refused with a popup and changes nothing.
		player.Type ("tap Kitchen/cupcakes/cupcake_place1/refill_btn_1", "wait 0.1");
		Assert.Equal (10, PlayerPrefs.GetInt ("cupcake1_count"));
		Assert.Equal (50, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.NotNull (Harness.Find ("Kitchen/cupcakes/cupcake_place1/cupcake1"));
		player.Type ("tap Kitchen/cupcakes/cupcake_place1/refill_btn_1", "wait 0.6");
		Assert.Equal (10, PlayerPrefs.GetInt ("cupcake1_count"));
		Assert.Equal ("Not enough coins.", Play.Label ("UI Root/Panel_Dialog/PopupAchievement(Clone)/Title"));
	}

	[Fact]
	public void ACustomerStillToComeKeepsTheLevelOpenUntilTheTimeIsOver ()
	{
		Commands player = Play.Level (1, true);
		player.Type ("wait 5.1");
		CustomerGenration generation = Play.Generation;
		// Clearing slot 0, hiding slot 1 and setting current_customerNo to 5 leaves no customer on
		// screen. Yet with place1's anim active again, the level is not over after a second.
		generation.generatedCustomer [0] = null;
		generation.generatedCustomer [1].SetActive (false);
		CustomerGenration.current_customerNo = 5;
		player.Type ("wait 0.02");
		Harness.Find ("CustomerGeneration/place1/anim").SetActive (true);
		player.Type ("wait 1");
		Assert.False (Harness.Find ("UI Root/levelOver_panel").activeSelf);
		// Once the timer reads 0 and isTimeOver is set, the same state ends the level within a
		// second.
		DataEntry.level_time = 0;
		GameUIHandling.isTimeOver = true;
		generation.generatedCustomer [1].SetActive (false);
		Harness.Find ("CustomerGeneration/place1/anim").SetActive (true);
		player.Type ("wait 1");
		Assert.True (Harness.Find ("UI Root/levelOver_panel").activeSelf);
	}

	[Fact]
	public void TheTimeRunningOutWhileBothPlacesWaitForTheirNextCustomerEndsTheLevelOnce ()
	{
		Commands player = Play.Waiting (Play.Burger, 0, 0, 0, 0, 0);
		player.Type ("drag runTimeData/burger+tikki onto " + Play.Customer (1), "wait 0.1");
		// the bill's tap, the other customer's patience running out and the clock's last tick come
		// between two frames, so that both next customers are still waiting to walk in
		Harness.Find ("CustomerGeneration/place1/bill_amount").SendMessage ("OnMouseDown");
		GameObject other = Harness.Find (Play.Customer (2));
		other.GetComponent<CustomerHandling> ().currentHealth = 0;
		other.SendMessage ("health_bar_fn");
		DataEntry.level_time = 1;
		Harness.Find ("UI Root").SendMessage ("levelTimer");
		// The level_failed screen is up at once, before any frame runs.
		Assert.True (Harness.Find (Play.Over + "level_failed").activeInHierarchy);
		player.Type ("wait 5");
		// Five seconds on, the collected bill (12) and its tip (4) are in the cash, and neither
		// place has an active customer.
		Assert.Equal (1000 + 12 + 4, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.False (Play.Generation.generatedCustomer [0].activeSelf || Play.Generation.generatedCustomer [1].activeSelf);
	}
}
