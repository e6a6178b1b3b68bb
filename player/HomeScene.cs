/*
 * The "home" scene: the home object, the level screen (51 level buttons in five panels), the
 * store (food, machine and coin-pack rows with their tabs) and the popup prefab.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds the home hierarchy and fills fields of home, levelScreen_first and storeFirst_panel.
	/// play_btn and store_btn only activate their panels, which start inactive.
	/// </summary>
	static void BuildHome ()
	{
		home homeScript = Add<home> (Obj ("home"));
		GameObject ui = Obj ("UI Root");
		GameObject panel = Obj ("home_panel", ui);
		GameObject dialog = Obj ("Panel_Dialog", ui);
		GameObject levelScreen = Obj ("levelScreen", ui, false);
		GameObject store = Obj ("store", ui, false);
		// TextFlyZone sits under the inactive Prefabs holder. The level screen and the store share
		// it.
		GameObject fly = Obj ("TextFlyZone", Obj ("Prefabs", null, false));
		Add<PopupAchievement> (fly);
		Label ("Title", fly);
		homeScript.levelScreen = levelScreen;
		Opens ("play_btn", panel, levelScreen);
		Opens ("store_btn", panel, store);

		levelScreen_first ls = Add<levelScreen_first> (levelScreen);
		GameObject levels = Obj ("levels", levelScreen);
		Add<Animation> (levels);
		ls.levelscreensParent = levels;
		ls.TextFlyZone = fly;
		ls.Panel_Dialog = dialog;
		ls.allPanel = new GameObject[5];
		for (int p = 0; p < 5; p++)
			ls.allPanel [p] = Obj ("Scroll View/Panel_" + (p + 1), levels, p == 0);
		for (int n = 1; n <= 51; n++) {
			// (n - 1) / 12 gives twelve levels a panel. Level 12 lands in panel 0 and level 13 in
			// panel 1, while levels 49–51 land in panel 4 (48 / 12 = 4), so the last panel holds
			// three.
			GameObject level = Button (n.ToString (), ls.allPanel [(n - 1) / 12], ls, "levelBtnClick");
			Obj ("lock", level);
			GameObject unlock = Obj ("unlock", level, false);
			Label ("level_no", unlock, n.ToString ());
			for (int s = 1; s <= 3; s++)
				Obj ("star" + s + "/fill", unlock, false);
		}
		Obj ("ScrollView2", levels, false);
		Obj ("store1", levels);
		Obj ("store2", levels, false);
		ls.total_coin = Label ("total_coin", levels, "0");
		ls.nextBtn = Button ("nextBtn", levels, ls, "levelNextBackBtn");
		// nextBtn and backBtn share the levelNextBackBtn handler, and backBtn starts inactive.
		ls.backBtn = Button ("backBtn", levels, ls, "levelNextBackBtn", false);
		Button ("close_btn", levels, ls, "levelScreenCancel");

		storeFirst_panel sp = Add<storeFirst_panel> (store);
		sp.upgradeImg1 = Blank ("upgrade_empty");
		sp.upgradeImg2 = Blank ("upgrade_full");
		sp.total_coin = Label ("total_coin", store, "0");
		sp.TextFlyZone = fly;
		sp.Panel_Dialog = dialog;
		sp.ShopSprites = new[] { Blank ("food_off"), Blank ("food_on"), Blank ("machine_off"), Blank ("machine_on"), Blank ("plan_off"), Blank ("plan_on") };
		string[] foods = { "burger", "tikki", "tomato", "lattuce", "hotdog", "sausage", "ketchup", "fry", "drink", "cupcake1", "cupcake2" };
		string[] buys = { null, null, "buyTomato", "buylattuce", null, null, "buyKetchup", null, null, "buyCupcake1", "buyCupcake2" };
		string[] machines = { "burgerPlace", "sausagePlace", "tikkiPan", "tikkiPanUpgrade", "sasPan", "sasPanUpgrade", "fryMachine", "fryMachineUpgrade", "drinkMachine", "drinkMachineUpgrade" };
		sp.food_items = Obj ("food_scroll/food_items", store);
		sp.machine_items = Obj ("machine_scroll/machine_items", store);
		sp.piggy_items = Obj ("piggy_scroll/piggy_items", store);
		// The machine rows sit 900 units along x from the food rows, and the piggy rows 1800.
		sp.machine_items.transform.localPosition = new Vector3 (900f, 0f, 0f);
		sp.piggy_items.transform.localPosition = new Vector3 (1800f, 0f, 0f);
		// One loop makes 21 rows: i 0–10 are food and i 11–20 are machine, with n = i - 11. Names
		// count from 1 within each list, so i = 13 gives "3_tikkiPan" under machine_items.
		for (int i = 0; i < foods.Length + machines.Length; i++) {
			bool food = i < foods.Length;
			int n = food ? i : i - foods.Length;
			GameObject row = Obj ((n + 1) + "_" + (food ? foods [n] : machines [n]), food ? sp.food_items : sp.machine_items);
			Obj ("lock", row);
			Label ("amount", Button ("button", row, sp, food ? "fooditems_btn" : "machineitems_btn"), "0");
			Obj ("upgraded", row, false);
			for (int u = 1; u <= 3; u++)
				Add<UI2DSprite> (Obj ("upgrade" + u, row)).sprite2D = sp.upgradeImg1;
			Obj ("description", row);
			// buys lines up with foods by index. A null entry means that food row gets no buyBtn,
			// which starts inactive when present.
			if (food && buys [n] != null)
				Label ("amount", Button ("buyBtn", row, sp, buys [n], false), "0");
		}
		for (int n = 1; n <= 6; n++)
			Button (n + "_pack" + n + "/button", sp.piggy_items, sp, "piggyitems_btn");
		string[] tabs = { "food_btn", "machine_btn", "piggy_btn" };
		sp.ShopObjects = new GameObject[3];
		for (int t = 0; t < 3; t++) {
			// Each tab's handler is its name plus "_fn", for example "food_btn_fn". The UI2DSprite
			// goes on the same object that ShopObjects holds.
			sp.ShopObjects [t] = Button ("tabs/" + tabs [t], store, sp, tabs [t] + "_fn");
			Add<UI2DSprite> (sp.ShopObjects [t]);
		}
	}
}
