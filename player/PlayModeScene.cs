/*
 * The "PlayMode" scene: the level's data and handling (PlayMode), the NGUI root with its HUD and its
 * target, pause, level-over, tutorial and in-app panels, the two customer places, the kitchen, the
 * cameras, and the prefabs (customers, the ten orders, kitchen items, patty and sausage to cook).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds PlayMode in one pass. Local helpers create sprites, circles, items, cooking prefabs
	/// and kitchen stations, and positions wait in layout until the end. The objects made are wired
	/// into the fields of DataEntry, GameUIHandling, CustomerGenration and the kitchen scripts.
	/// </summary>
	static void BuildPlayMode ()
	{
		// A child takes its parent at the origin, so positions are set once the whole tree stands.
		List<Action> layout = new List<Action> ();
		// The closure captures go, x and y, and the final loop applies them.
		void At (GameObject go, float x, float y)
		{
			layout.Add (() => go.transform.localPosition = new Vector3 (x, y, 0f));
		}
		GameObject Spr (string path, GameObject parent, int order = 0, bool active = true)
		{
			GameObject go = Obj (path, parent, active);
			Sprite (go, order);
			return go;
		}
		// Makes a UI2DSprite showing the blank "circle" plus a fillCircle holding rawData and
		// previous. previous may be null.
		GameObject Circle (string path, GameObject parent, GameObject rawData, GameObject previous, bool active = true)
		{
			GameObject go = Obj (path, parent, active);
			Add<UI2DSprite> (go).sprite2D = Blank ("circle");
			fillCircle fc = Add<fillCircle> (go);
			fc.RawData = rawData;
			fc.PreviousRawData = previous;
			return go;
		}

		GameObject playMode = Obj ("PlayMode");
		DataEntry de = Add<DataEntry> (playMode);
		// DataEntry and GamePlayHandling share the PlayMode object.
		GamePlayHandling gph = Add<GamePlayHandling> (playMode);
		de.redBar = Blank ("red_bar");

		// UI Root: HUD and panels.
		GameObject ui = Obj ("UI Root");
		GameUIHandling gui = Add<GameUIHandling> (ui);
		gui.DE = de;
		GameObject hud = Obj ("HUD", ui);
		gui.target_lbl = Label ("target_lbl", hud, "0");
		gui.currentTarget_lbl = Label ("currentTarget_lbl", hud, "0");
		// coin_icon draws at order 40, and every place's coin ends at its transform.
		gui.coin_icon = Spr ("coin_icon", hud, 40);
		At (gui.coin_icon, -7f, 4.4f);
		gui.time_icon = Obj ("time_icon", hud);
		Add<Animation> (gui.time_icon);
		gui.currentTime_lbl = Label ("currentTime_lbl", hud, "0:00");
		// customer_data and other_score are fields of GamePlayHandling but live under the HUD.
		gph.customer_data = Obj ("customer_data", hud);
		gui.customer_lbl = Label ("customer_lbl", gph.customer_data, "0");
		gph.other_score = Obj ("other_score", hud);
		// The button object is kept on gph, while the click goes to gui's "pause_btn" method.
		gph.pause_btn = Button ("pause_btn", hud, gui, "pause_btn");
		Button ("inapp_btn", hud, gui, "openInApp");
		gui.blackscreen = Obj ("blackscreen", ui, false);
		gui.blackscreen2 = Obj ("blackscreen2", ui, false);

		gui.target_panel = Obj ("target_panel", ui, false);
		GameObject prompt = Obj ("prompt", gui.target_panel);
		Add<Animator> (prompt);
		// These prompt labels start with empty text.
		foreach (string l in new[] { "customer_lbl", "time_lbl", "coin_lbl", "level_no" })
			Label (l, prompt);
		Button ("play_btn", prompt, gui, "startLevel");

		gui.paused_panel = Obj ("paused_panel", ui, false);
		prompt = Obj ("prompt", gui.paused_panel);
		Add<Animator> (prompt);
		Label ("target_lbl", prompt);
		Label ("score_lbl", prompt);
		// Each paused button calls the method of its own name, for example resume_btn calls
		// resume_btn.
		foreach (string b in new[] { "resume_btn", "home_btn", "restart_btn" })
			Button (b, prompt, gui, b);

		gui.levelOver_panel = Obj ("levelOver_panel", ui, false);
		GameObject over = Obj ("prompt_offline", gui.levelOver_panel);
		Label ("level_no", over);
		// Each figure gets a "<name>_lbl" label showing "0" and a caption object under "lbls".
		foreach (string l in new[] { "earn_now", "total_earnings", "tip", "customer_served", "current_balance" }) {
			Label (l + "_lbl", over, "0");
			Obj ("lbls/" + l, over);
		}
		for (int s = 1; s <= 3; s++)
			Obj ("star" + s + "/fill", over, false);
		Obj ("lvl_cmp", over);
		Obj ("level_failed", over, false);
		Button ("home_btn", over, gui, "home_btn");
		Button ("next_btn", over, gui, "next_btn");
		// reload_btn calls restart_btn, the same handler as the paused panel's restart.
		Button ("reload_btn", over, gui, "restart_btn");
		GameObject openItem = Obj ("open_item", over, false);
		// The bg collider is disabled right away, so tap refuses it, but click still reaches
		// OpenItemDisable through the wiring.
		Button ("bg", openItem, gui, "OpenItemDisable").GetComponent<BoxCollider> ().enabled = false;
		foreach (int n in new[] { 3, 7, 10, 16, 22, 25, 30 })
			Obj (n.ToString (), openItem, false);

		// tut1..tut17 must be the tutorial's only children, in order (tutorialHandle opens GetChild (N)).
		gui.tutorialPanel = Obj ("tutorial", ui, false);
		for (int t = 1; t <= 17; t++) {
			GameObject tut = Obj ("tut" + t, gui.tutorialPanel, false);
			// Only tut1, tut2, tut10 and tut11 get an ok_btn. Tut10's calls Customer2_tut and the
			// others call tutorialHandle.
			if (t == 1 || t == 2 || t == 11)
				Button ("ok_btn", tut, gui, "tutorialHandle");
			else if (t == 10)
				Button ("ok_btn", tut, gui, "Customer2_tut");
		}

		gui.InAppPanel = Obj ("InAppPanel", ui, false);
		InAppHandling inApp = Add<InAppHandling> (gui.InAppPanel);
		// InAppHandling's inappHandling field points at its own panel.
		inApp.inappHandling = gui.InAppPanel;
		GameObject store = Obj ("store", gui.InAppPanel);
		Add<Animator> (store);
		inApp.total_coin = Label ("coins_lbl", store, "0");
		Button ("close_btn", store, inApp, "crossBtn");
		// These two are later handed to UIViewport as its corners, at (-4, 3) and (4, -3).
		GameObject topLeft = Obj ("topLeft", store), bottomRight = Obj ("bottomRight", store);
		At (topLeft, -4f, 3f);
		At (bottomRight, 4f, -3f);
		for (int n = 1; n <= 6; n++)
			Button ("packs/" + n + "_pack/buy_btn", store, inApp, "piggyitems_btn");
		GameObject dialog = Obj ("Panel_Dialog", ui);

		// Customer places: each with its bill and the coin that flies from it to the HUD.
		GameObject generation = Obj ("CustomerGeneration");
		CustomerGenration cg = Add<CustomerGenration> (generation);
		cg.customer_place = new GameObject[2];
		for (int p = 0; p < 2; p++) {
			GameObject place = cg.customer_place [p] = Obj ("place" + (p + 1), generation);
			// The places stand at (-2.5, 2) and (2.5, 2).
			At (place, p == 0 ? -2.5f : 2.5f, 2f);
			// The bill starts inactive, 1.2 below its place, and is tappable through its sprite
			// and collider.
			GameObject bill = Touch (Obj ("bill_amount", place, false));
			Add<onBillClick> (bill);
			Add<TextLayer> (bill).SortLayer = 60;
			At (bill, 0f, -1.2f);
			// Order 61 draws the coin above the bill's text layer, which is 60.
			anim_transfer coin = Add<anim_transfer> (Spr ("anim", place, 61, false));
			coin.initial_pos = bill.transform;
			coin.final_pos = gui.coin_icon.transform;
		}
		Obj ("runTimeData");

		// Prefabs, under an inactive holder.
		GameObject prefabs = Obj ("Prefabs", null, false);
		cg.allCustomers = new GameObject[3];
		for (int k = 0; k < cg.allCustomers.Length; k++) {
			GameObject c = cg.allCustomers [k] = Obj ("customer" + (k + 1), prefabs);
			// Customer prefabs start at (12, 2). The collider sits on the root, which has no
			// sprite of its own.
			At (c, 12f, 2f);
			Add<BoxCollider> (c);
			CustomerHandling ch = Add<CustomerHandling> (c);
			ch.CustomerIndex = k;
			ch.openEye = Blank ("eye_open");
			ch.closeEye = Blank ("eye_closed");
			GameObject body = Obj ("customer", c);
			Spr ("body", body, 1);
			Spr ("eye1", body, 2);
			Spr ("eye2", body, 2);
			ch.expression = Obj ("expression", body);
			for (int e = 1; e <= 3; e++)
				Spr ("mouth", Obj ("exp" + e, ch.expression, e == 1), 3);
			ch.OrderPrompt = Spr ("Order", c, 4);
			At (ch.OrderPrompt, 0f, 1.8f);
			for (int s = 1; s <= 3; s++)
				Spr ("bg", Spr ("smile" + s, ch.OrderPrompt, 6, s == 1), 5);
			ch.order_place = new Transform[3];
			for (int o = 0; o < 3; o++) {
				ch.order_place [o] = Obj ("place" + (o + 1), ch.OrderPrompt).transform;
				// -0.7 + 0.7 × o puts the three places at x -0.7, 0 and 0.7.
				At (ch.order_place [o].gameObject, -0.7f + 0.7f * o, 0.2f);
			}
			Spr ("bar_bg", ch.OrderPrompt, 5);
			ch.bar = Spr ("bar", ch.OrderPrompt, 6);
		}
		// "+" is an ordinary name character, since Obj splits only on "/". allOrders keeps this
		// order, from index 0 (burger+tikki) to 9 (cupcake2).
		string[] orders = { "burger+tikki", "burger+tikki+lattuce", "burger+tikki+tomato", "burger+tikki+tomato+lattuce",
			"drink", "fry", "sausage+sas", "sausage+sas+sauce", "cupcake1", "cupcake2" };
		de.allOrders = new GameObject[orders.Length];
		for (int o = 0; o < orders.Length; o++)
			de.allOrders [o] = Spr ("orders/" + orders [o], prefabs, 7);
		itemsHandling Item (string name, bool drag, params string[] parts)
		{
			// Items draw at 20 and their parts at 21. Each part is an inactive child named after
			// the part.
			GameObject go = Touch (Obj (name, prefabs), 20);
			itemsHandling ih = Add<itemsHandling> (go);
			ih.isCanDrag = drag;
			ih.pickUpLayer = 50;
			foreach (string part in parts)
				Spr (part, go, 21, false);
			return ih;
		}
		// cookingHandling's drop turns on an inactive "tikki" child of an object whose name
		// contains "burger", and "sas" on one containing "sausage". These parts are those
		// children.
		GameObject burger = Item ("burger", true, "tikki", "tomato", "lattuce").gameObject;
		Add<Animation> (burger);
		GameObject sausage = Item ("sausage", true, "sas", "sauce").gameObject;
		// The drink cannot be dragged. Its fill_anim starts off, but the fill sprite shows.
		itemsHandling drink = Item ("drink", false);
		drink.readyImg = Blank ("drink_ready");
		drink.pickUpImg = Blank ("drink_pickup");
		Add<AudioSource> (Obj ("fill_anim", drink.gameObject, false));
		Spr ("fill", drink.gameObject, 21);
		GameObject fry = Item ("fry", true).gameObject;
		GameObject cupcake1 = Item ("cupcake1", true).gameObject, cupcake2 = Item ("cupcake2", true).gameObject;
		GameObject Cook (string name)
		{
			// cookingHandling.Start reads the AudioSource and dragDrop, so both go on first. It
			// treats any name but "tikki" as a sausage, so only "tikki" and "sas" are used.
			GameObject go = Touch (Obj (name, prefabs), 10);
			Add<AudioSource> (go);
			Add<dragDrop> (go).pickUpLayer = 50;
			cookingHandling ck = Add<cookingHandling> (go);
			// raw (13) draws over cooked (12), which draws over burnt (11). cooked_circle takes
			// cooked with raw as previous, and burnt_circle takes burnt with cooked.
			GameObject raw = Spr ("raw", go, 13), cooked = Spr ("cooked", go, 12), burnt = Spr ("burnt", go, 11);
			ck.cookedCircle = Circle ("cooked_circle", go, cooked, raw, false);
			ck.burntCircle = Circle ("burnt_circle", go, burnt, cooked, false);
			return go;
		}
		GameObject tikki = Cook ("tikki"), sas = Cook ("sas");
		// This popup prefab is the TextFlyZone given to both refill buttons.
		GameObject popup = Obj ("PopupAchievement", prefabs);
		Add<PopupAchievement> (popup);
		Label ("Title", popup);

		// Kitchen.
		GameObject kitchen = Obj ("Kitchen");
		raw_data Station (string name, float x, float y)
		{
			GameObject go = Touch (Obj (name, kitchen), 5);
			At (go, x, y);
			return Add<raw_data> (go);
		}
		// Looks up three existing objects from kitchen, with {0} becoming 1–3. For j = 1,
		// "tikki_pan{0}/place" gives tikki_pan2/place. The targets must already exist, so the
		// calls come after the plate and pan loop.
		void Places (raw_data rd, string path)
		{
			GameObject[] p = new GameObject[3];
			for (int j = 0; j < 3; j++)
				p [j] = kitchen.transform.Find (string.Format (path, j + 1)).gameObject;
			rd.place1 = p [0];
			rd.place2 = p [1];
			rd.place3 = p [2];
		}
		// Buns stand at x -8 and raw items at 7.8. Burger rows use y -1.6 and hot dog rows y -3.4.
		raw_data burgerBun = Station ("burger_bun", -8f, -1.6f), hotDogBun = Station ("hotDog_bun", -8f, -3.4f);
		raw_data rawTikki = Station ("raw_tikki", 7.8f, -1.6f), rawSas = Station ("raw_sas", 7.8f, -3.4f);
		burgerBun.burger_p = burger;
		hotDogBun.sausage_p = sausage;
		rawTikki.tikki_p = tikki;
		rawSas.sas_p = sas;
		de.bugerLock = new GameObject[3];
		de.hotdogLock = new GameObject[3];
		de.tikkkiPan = new GameObject[3];
		de.sasPan = new GameObject[3];
		for (int j = 0; j < 3; j++) {
			GameObject plate = Spr ("burger_plates/plate" + (j + 1), kitchen, 2);
			// -6.4 + 1.4 × j puts the plates at x -6.4, -5.0 and -3.6. The pans use 2.4, 3.8 and
			// 5.2.
			At (plate, -6.4f + 1.4f * j, -1.6f);
			// Locks draw at 30, over their plates at 2.
			de.bugerLock [j] = Spr ("lock", plate, 30);
			plate = Spr ("hotdog_plates/plate" + (j + 1), kitchen, 2);
			At (plate, -6.4f + 1.4f * j, -3.4f);
			de.hotdogLock [j] = Spr ("lock", plate, 30);
			de.tikkkiPan [j] = Spr ("tikki_pan" + (j + 1), kitchen, 2);
			At (de.tikkkiPan [j], 2.4f + 1.4f * j, -1.6f);
			Obj ("place", de.tikkkiPan [j]);
			de.sasPan [j] = Spr ("sas_pan" + (j + 1), kitchen, 2);
			At (de.sasPan [j], 2.4f + 1.4f * j, -3.4f);
			Obj ("place", de.sasPan [j]);
		}
		Places (burgerBun, "burger_plates/plate{0}");
		Places (hotDogBun, "hotdog_plates/plate{0}");
		Places (rawTikki, "tikki_pan{0}/place");
		Places (rawSas, "sas_pan{0}/place");
		de.tikkiRaw = rawTikki.gameObject;
		de.sasRaw = rawSas.gameObject;
		de.burgerBun_table = burgerBun.gameObject;
		de.hotdog_table = hotDogBun.gameObject;

		de.drinkMachine = new GameObject[2];
		for (int m = 0; m < 2; m++) {
			// The machines stand at x -8 and -6.7, y 0.6. Only place1 is set, as the cup place.
			raw_data machine = Station ("drink_machine" + (m + 1), -8f + 1.3f * m, 0.6f);
			machine.drink_p = drink.gameObject;
			machine.place1 = Obj ("cup_place", machine.gameObject);
			At (machine.place1, 0f, -0.6f);
			de.drinkMachine [m] = machine.gameObject;
		}
		raw_data fryMaker = Station ("Fry_maker", 7.8f, 0.6f);
		fryMaker.fry_p = fry;
		Spr ("bar/fill", fryMaker.gameObject, 6);
		Add<AudioSource> (Obj ("fry_anim", fryMaker.gameObject, false));
		// The fry places sit at x -1.3, -2.6 and -3.9 from Fry_maker. Places reaches them from
		// kitchen through "Fry_maker/fry_place{0}".
		for (int j = 0; j < 3; j++)
			At (Obj ("fry_place" + (j + 1), fryMaker.gameObject), -1.3f * (j + 1), -0.2f);
		Places (fryMaker, "Fry_maker/fry_place{0}");
		de.fryMachine = new[] { fryMaker.gameObject };

		// Topping trays are tapped (burgerToppings); a same-named child is the piece to drag.
		string[] toppings = { "tomato", "lattuce", "sauce" };
		de.topping = new GameObject[3];
		for (int t = 0; t < 3; t++) {
			GameObject tray = de.topping [t] = Touch (Obj (toppings [t], kitchen), 5);
			// Tomato goes to (-1.6, -1.6), lattuce to (-0.4, -1.6) and sauce to (-1, -3.4).
			At (tray, t < 2 ? -1.6f + 1.2f * t : -1f, t < 2 ? -1.6f : -3.4f);
			Add<burgerToppings> (tray);
			GameObject piece = Touch (Obj (toppings [t], tray), 6);
			// Only the sauce piece's sprite shows, but every piece keeps an enabled collider.
			piece.GetComponent<SpriteRenderer> ().enabled = toppings [t] == "sauce";
			toppingFunctionality tf = Add<toppingFunctionality> (piece);
			tf.isCanDrag = true;
			tf.pickUpLayer = 50;
		}

		GameObject bin = Touch (Obj ("Dustbin", kitchen), 5);
		At (bin, 1f, -4.5f);
		Spr ("open", bin, 6, false);
		Add<dustbinHandling> (bin).dusbinClose = Blank ("dustbin_close");
		Add<Animation> (bin);

		GameObject shelf = Obj ("cupcakes", kitchen);
		At (shelf, -8f, 2.8f);
		readyToServeHandling ready = Add<readyToServeHandling> (shelf);
		ready.cupcake1_p = cupcake1;
		ready.cupcake2_p = cupcake2;
		Sprite[] digits = new Sprite[10];
		// The ten digit sprites, named "0" to "9", are shared by both refill buttons.
		for (int d = 0; d < 10; d++)
			digits [d] = Blank (d.ToString ());
		de.cupcake = new GameObject[2];
		for (int c = 0; c < 2; c++) {
			GameObject place = de.cupcake [c] = Obj ("cupcake_place" + (c + 1), shelf);
			At (place, 1.3f * c, 0f);
			Spr ("empty", place, 4, false);
			GameObject refill = Touch (Obj ("refill_btn_" + (c + 1), place), 6);
			At (refill, 0f, -0.7f);
			refil_cupcake rc = Add<refil_cupcake> (refill);
			// The first refill gets 100 and the second 150.
			rc.refilAmount = c == 0 ? 100 : 150;
			rc.NumberImage = digits;
			rc.TextFlyZone = popup;
			rc.Panel_Dialog = dialog;
			rc.NumberObject = new GameObject[3];
			for (int n = 0; n < 3; n++) {
				rc.NumberObject [n] = Spr ("num" + (n + 1), refill, 7, false);
				// The three digits sit at x -0.2, 0 and 0.2 and start off.
				At (rc.NumberObject [n], -0.2f + 0.2f * n, 0f);
			}
		}
		ready.cupcake_place1 = de.cupcake [0];
		ready.cupcake_place2 = de.cupcake [1];

		// Tutorial highlights: each circle raises its target's sprite and lowers the previous one.
		Circle ("tut3/circle", gui.tutorialPanel, burgerBun.gameObject, null);
		Circle ("tut4/circle", gui.tutorialPanel, rawTikki.gameObject, burgerBun.gameObject);
		Circle ("tut12/circle", gui.tutorialPanel, hotDogBun.gameObject, null);
		Circle ("tut13/circle", gui.tutorialPanel, rawSas.gameObject, hotDogBun.gameObject);

		// Cameras: the main one for drags; the in-app panel's viewport camera, never tagged MainCamera.
		GameObject main = Obj ("Main Camera");
		// The tag lets Camera.main return this camera, which PointAt uses.
		main.tag = "MainCamera";
		// z -10 keeps the camera behind the z 0 scene. Orthographic size 5 shows 5 units above and
		// below centre.
		main.transform.localPosition = new Vector3 (0f, 0f, -10f);
		Camera camera = Add<Camera> (main);
		camera.orthographicSize = 5f;
		GameObject viewportCamera = Obj ("ViewportCamera");
		// The viewport camera starts disabled, and its source is the main camera.
		Add<Camera> (viewportCamera).enabled = false;
		UIViewport viewport = Add<UIViewport> (viewportCamera);
		viewport.sourceCamera = camera;
		viewport.topLeft = topLeft.transform;
		viewport.bottomRight = bottomRight.transform;
		viewport.fullSize = 1f;

		// Positions run in the order they were queued, once all parenting is done.
		foreach (Action place in layout)
			place ();
	}
}
