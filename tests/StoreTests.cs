/*
 * Drives the store screen opened from home with a chosen coin total. It covers buying and
 * upgrading food, refusing a purchase when coins run short, switching tabs, unlocking machines
 * together with their upgrades, the count of upgradable items on home, and crediting purchase
 * records found in PlayerPrefs. Store sets up each case: a fresh save, 2.1 seconds of runtime,
 * then the Total_Cash pref and any extra key, value prefs, and last a click on the store button
 * with 0.3 s for the store to open. Food and Machines hold the list paths, so rows are named by
 * their number and item.
 */
using UnityEngine;
using Xunit;

public class StoreTests
{
	const string Food = "UI Root/store/food_scroll/food_items/";
	const string Machines = "UI Root/store/machine_scroll/machine_items/";

	static Commands Store (int cash, params object[] prefs)
	{
		Commands player = Harness.Fresh ();
		Runtime.Run (2.1f);
		PlayerPrefs.SetInt ("Total_Cash", cash);
		Harness.Save (prefs);
		player.Type ("click UI Root/home_panel/store_btn", "wait 0.3");
		return player;
	}

	static string Text (string path)
	{
		return Harness.Find (path).GetComponent<UILabel> ().text;
	}

	[Fact]
	public void BuyingAndUpgradingSpendCoinsAndTooFewCoinsAreRefused ()
	{
		Commands player = Store (4000);
		// The new-item marker is set after the store has opened; buying the tomato must clear it
		// to the empty string.
		PlayerPrefs.SetString ("newItemString", "#isTomatoBought");
		Assert.Equal ("500", Text (Food + "3_tomato/buyBtn/amount"));
		// The tomato costs 500: 4000 - 500 = 3500 left, and its bought flag and first upgrade
		// level both become 1.
		player.Type ("click " + Food + "3_tomato/buyBtn");
		Assert.Equal (1, PlayerPrefs.GetInt ("isTomatoBought"));
		Assert.Equal (1, PlayerPrefs.GetInt ("tomatoUpdateNo_first"));
		Assert.Equal ("", PlayerPrefs.GetString ("newItemString"));
		Assert.Equal ("3500", Text ("UI Root/store/total_coin"));

		// Two burger upgrades take the 3500 left down to 0 and raise its level to 3. At that level
		// the row shows upgraded in place of its button.
		player.Type ("click " + Food + "1_burger/button", "click " + Food + "1_burger/button");
		Assert.Equal (3, PlayerPrefs.GetInt ("burgerUpdateNo_first"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.True (Harness.Find (Food + "1_burger/upgraded").activeSelf);
		Assert.False (Harness.Find (Food + "1_burger/button").activeSelf);

		// With 0 coins the tikki upgrade is refused. Its level stays 1, a Not enough Coins dialog
		// appears, and the store moves from the food tab to the piggy tab.
		player.Type ("click " + Food + "2_tikki/button", "wait 0.3");
		Assert.Equal (1, PlayerPrefs.GetInt ("tikkiUpdateNo_first"));
		Assert.Equal ("Not enough Coins", Text ("UI Root/Panel_Dialog/TextFlyZone(Clone)/Title"));
		Assert.True (Harness.Find ("UI Root/store/piggy_scroll").activeSelf);
		Assert.False (Harness.Find ("UI Root/store/food_scroll").activeSelf);

		// Clicking a coin pack there adds no coins within half a second and logs no errors.
		player.Type ("click UI Root/store/piggy_scroll/piggy_items/1_pack1/button", "wait 0.5");
		Assert.Equal (0, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.Empty (Runtime.errors);
	}

	[Fact]
	public void TabsSlideAndSwapTheirSprites ()
	{
		Commands player = Store (1000);
		// After the 0.3 s slide the tab sprites read on and off, the machine list sits at x 0
		// within two decimals, and the food scroll is hidden.
		player.Type ("click UI Root/store/tabs/machine_btn", "wait 0.3");
		Assert.Equal ("machine_on", Harness.Find ("UI Root/store/tabs/machine_btn").GetComponent<UI2DSprite> ().sprite2D.name);
		Assert.Equal ("food_off", Harness.Find ("UI Root/store/tabs/food_btn").GetComponent<UI2DSprite> ().sprite2D.name);
		Assert.Equal (0f, Harness.Find ("UI Root/store/machine_scroll/machine_items").transform.localPosition.x, 2);
		Assert.False (Harness.Find ("UI Root/store/food_scroll").activeSelf);
		player.Type ("click UI Root/store/tabs/food_btn", "wait 0.3");
		Assert.True (Harness.Find ("UI Root/store/food_scroll").activeSelf);
		Assert.False (Harness.Find ("UI Root/store/machine_scroll").activeSelf);
	}

	[Fact]
	public void AMachineAndItsUpgradeBringEachOtherAndBothRowsShowIt ()
	{
		Commands player = Store (3200);
		player.Type ("click UI Root/store/tabs/machine_btn", "wait 0.3");
		Assert.True (Harness.Find (Machines + "7_fryMachine/lock").activeSelf);
		// Buying the fry machine also sets its upgrade level to 1. Buying the drink machine
		// upgrade also sets the drink machine count to 1. So the 3200 coins clear the lock on all
		// four rows.
		player.Type ("click " + Machines + "7_fryMachine/button", "click " + Machines + "10_drinkMachineUpgrade/button");
		Assert.Equal (1, PlayerPrefs.GetInt ("FryCount_first"));
		Assert.Equal (1, PlayerPrefs.GetInt ("fryMachineUpgradeNo_first"));
		Assert.Equal (1, PlayerPrefs.GetInt ("DrinkMachineCount_first"));
		Assert.Equal (1, PlayerPrefs.GetInt ("drinkMachineUpgradeNo_first"));
		foreach (string row in new[] { "7_fryMachine", "8_fryMachineUpgrade", "9_drinkMachine", "10_drinkMachineUpgrade" })
			Assert.False (Harness.Find (Machines + row + "/lock").activeSelf, row);
		// After these purchases, the fry machine upgrade row offers its next step for 1200.
		Assert.Equal ("1200", Text (Machines + "8_fryMachineUpgrade/button/amount"));
	}

	[Fact]
	public void UpgradableItemsAreCountedFromTheCoins ()
	{
		Store (600);
		// burger, tikki (500) and the two places and the tikki pan (600) at level 1 are affordable
		Assert.Equal (5, home.totalUpgradabale_items);
		// a food and a machine at level 2 count once each: burger (3000), tikki pan (2000), tikki, hot dog,
		// sausage, the two places, the tikki pan upgrade, the sausage pan and its upgrade
		Store (3000, "burgerUpdateNo_first", 2, "TikkiPanCount_first", 2);
		Assert.Equal (10, home.totalUpgradabale_items);
	}

	[Fact]
	public void ARecordedPurchaseIsCreditedOnce ()
	{
		Commands player = Store (1000);
		// A record under a ProductID_ key is credited within 0.1 s: 1000 + 6000 = 7000. The label
		// follows, and both that key and a bare ProductID key are removed.
		PlayerPrefs.SetString ("ProductID_11", "privovan.masterchef.pack2");
		player.Type ("wait 0.1");
		Assert.Equal (7000, PlayerPrefs.GetInt ("Total_Cash"));
		Assert.Equal ("7000", Text ("UI Root/store/total_coin"));
		Assert.False (PlayerPrefs.HasKey ("ProductID_11"));
		Assert.False (PlayerPrefs.HasKey ("ProductID"));
		// A second record for the same product under another key leaves the cash at 7000.
		PlayerPrefs.SetString ("ProductID_22", "privovan.masterchef.pack2");
		player.Type ("wait 0.1");
		Assert.Equal (7000, PlayerPrefs.GetInt ("Total_Cash"));
	}

	[Fact]
	public void TheInAppPanelShowsTheCoinsWhenItOpensAndWhenAPurchaseIsCredited ()
	{
		// Here the record is picked up inside level 3 while the in-app panel is open, and its
		// coins label goes from 5000 to 5000 + 6000 = 11000.
		Commands player = Play.Level (3, true, "Total_Cash", 5000);
		player.Type ("click UI Root/HUD/inapp_btn");
		Assert.Equal ("5000", Text ("UI Root/InAppPanel/store/coins_lbl"));
		PlayerPrefs.SetString ("ProductID_11", "privovan.masterchef.pack2");
		player.Type ("wait 0.1");
		Assert.Equal ("11000", Text ("UI Root/InAppPanel/store/coins_lbl"));
	}
}
