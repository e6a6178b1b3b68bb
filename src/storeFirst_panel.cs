/*
 * Runs a three-tab shop panel (food, machines and real-money packs) whose item rows are drawn from
 * upgrade levels saved in PlayerPrefs. On enable and on disable every row is redrawn, and a shared
 * counter of unlocked, affordable upgrades is rebuilt in home.totalUpgradabale_items. Button
 * handlers get the item index from the prefix of the row name, read the price from the row's label
 * and deduct it from "Total_Cash". They then raise the saved level, capped at 3, and redraw only
 * that row. When coins run short, the panel slides to the packs tab. Tabs switch by tweening the
 * three lists horizontally in steps of 900 units.
 */
using UnityEngine;
using Prime31;


public class storeFirst_panel : MonoBehaviour {
	/// <summary>
	/// Each list's child i is drawn from entry i of the matching key and price arrays. So
	/// food_items may have at most 11 children and machine_items at most 10.
	/// </summary>
	public GameObject food_items,machine_items,piggy_items;
	/// <summary>
	/// PlayerPrefs keys holding each food row's level: 0 is locked, 1 and 2 can still be upgraded,
	/// 3 or more is fully upgraded.
	/// </summary>
	string[] fooditems_key = new string[11]{"burgerUpdateNo_first","tikkiUpdateNo_first","tomatoUpdateNo_first","lattuceUpdateNo_first","hotdogUpdateNo_first","sausageUpdateNo_first","ketchupUpdateNo_first","fryUpdateNo_first","drinkUpdateNo_first","cupcake1UpdateNo_first","cupcake2UpdateNo_first"};	
	/// <summary>
	/// Column 0 is both the unlock price at level 0 and the upgrade price at level 1; column 1 is
	/// the price at level 2. For example, a burger costs 500 to unlock, 500 at level 1 and 3000 at
	/// level 2.
	/// </summary>
	int[,] fooditems_price = new int[11,2]{{500,3000},{500,3000},{500,2200},{700,3000},{700,3000},{700,3000},{1200,5000},{1200,2000},{1200,2000},{1200,2500},{2000,3000}};
	/// <summary>
	/// Machine levels follow the same 0 to 3 scheme as the food keys. Indexes 6/7 and 8/9 are
	/// linked pairs in machineitems_btn.
	/// </summary>
	string[] machineitem_key = new string[10]{"BurgerPlaceCount_first", "SausagePlaceCount_first","TikkiPanCount_first","TikkiPanUpgradeNo_first","SauPanCount_first","sasPanUpgradeNo_first","FryCount_first","fryMachineUpgradeNo_first","DrinkMachineCount_first","drinkMachineUpgradeNo_first"};
	int[,] machineitems_price = new int[10,2]{{600,2000},{600,2000},{600,2000},{700,3000},{1000,3000},{1200,5000},{1200,2000},{1200,2000},{1200,2500},{2000,3000}};
	
	public Sprite upgradeImg1;
	/// <summary>
	/// Sprite placed on the upgrade1..upgrade3 slots for each level already reached.
	/// </summary>
	public Sprite upgradeImg2;
	public UILabel total_coin;
	// for bottm tabs
	public Sprite[] ShopSprites; // Index 0,1 for Food (off,on) 		 Index 2,3 for Machines (off,on) 		Index 4,5 for Plan (off,on)
	public GameObject[] ShopObjects;  // Index 0 for food		 Index 1 for Machine		Index 2 for Plan

	/// <summary>
	/// TextFlyZone is the popup prefab for "Not enough Coins"; it is created under Panel_Dialog.
	/// </summary>
	public GameObject TextFlyZone,Panel_Dialog;

	void OnEnable ()
	{

		// Both row-drawing passes only ever add to this counter, so it must be zeroed before the
		// full redraw or counts from earlier passes would pile up.
		home.totalUpgradabale_items = 0;
		food_initialValue (0,food_items.transform.childCount);
		machine_initialValue (0,machine_items.transform.childCount);

		// CommonFoodFunction turns machine_items back on right away, so the food tab is what ends
		// up selected.
		machine_items.SetActive(false);
		food_items.SetActive(true);
		CommonFoodFunction();


		
		total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
		Debug.Log("home.totalUpgradabale_items "+ home.totalUpgradabale_items);
	}

	/// <summary>
	/// Redraws food rows from initialValue up to but not including finalValue. Purchase handlers
	/// pass (n-1, n) to refresh the single row n.
	/// </summary>
	void food_initialValue (int initialValue , int finalValue  ){
		for(int i = initialValue ; i < finalValue ; i++)
		{

			GameObject gg = food_items.transform.GetChild(i).gameObject;
			// A level of 0, or a key never saved, draws the locked look with the unlock price.
			// Rows that have a buyBtn child show only that button; other rows show the normal
			// button and the description.
			if(PlayerPrefs.GetInt(fooditems_key[i])==0)
			{
				gg.transform.Find("lock").gameObject.SetActive(true);
				gg.transform.Find("button").gameObject.SetActive(false);
				gg.transform.Find("upgraded").gameObject.SetActive(false);
				gg.transform.Find("upgrade1").gameObject.SetActive(false);
				gg.transform.Find("upgrade2").gameObject.SetActive(false);
				gg.transform.Find("upgrade3").gameObject.SetActive(false);
				gg.transform.Find("description").gameObject.SetActive(false);
				if (gg.transform.Find("buyBtn") != null)
				{
					gg.transform.Find("buyBtn").gameObject.SetActive(true);
					gg.transform.Find("buyBtn/amount").GetComponent<UILabel>().text = fooditems_price[i,0].ToString();
				}
				else
				{
					gg.transform.Find("button").gameObject.SetActive(true);
					gg.transform.Find("description").gameObject.SetActive(true);
					gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i,0].ToString();
				}
			}
			else
			{
				gg.transform.Find("lock").gameObject.SetActive(false);
				gg.transform.Find("button").gameObject.SetActive(true);
				// This column-0 price is only a starting value. The level loop below replaces the
				// price for levels 1 and 2, and hides the button at level 3.
				gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i,0].ToString();
				gg.transform.Find("upgraded").gameObject.SetActive(false);
				gg.transform.Find("upgrade1").gameObject.SetActive(true);
				gg.transform.Find("upgrade2").gameObject.SetActive(true);
				gg.transform.Find("upgrade3").gameObject.SetActive(true);
				gg.transform.Find("description").gameObject.SetActive(true);
				if (gg.transform.Find("buyBtn") != null)
				{
					gg.transform.Find("buyBtn").gameObject.SetActive(false);
				}
				// Runs once for each reached level j and fills slot "upgrade"+j. A row at level 2
				// fills upgrade1 and upgrade2.
				for(int j=1;j<=PlayerPrefs.GetInt(fooditems_key[i]);j++)
				{
					if(j<=PlayerPrefs.GetInt(fooditems_key[i]))
					{
						gg.transform.Find("upgrade"+j.ToString()).GetComponent<UI2DSprite>().sprite2D = upgradeImg2;
					}
					
					// At level 3 or above the buy button gives way to the "upgraded" marker, so
					// the price lookup below only runs for levels 1 and 2.
					if(PlayerPrefs.GetInt(fooditems_key[i]) >= 3)
					{
						gg.transform.Find("button").gameObject.SetActive(false);
						gg.transform.Find("upgraded").gameObject.SetActive(true);
					}
					else
					{
						gg.transform.Find("button/amount").GetComponent<UILabel>().text = fooditems_price[i,PlayerPrefs.GetInt(fooditems_key[i])-1].ToString();

						// Counted only once per row, on the last loop pass. For example, a burger
						// at level 1 with 600 cash counts, because price[0,0] = 500 is at most
						// 600; at level 2 it needs 3000.
						if(j == PlayerPrefs.GetInt(fooditems_key[i]) && fooditems_price[i,PlayerPrefs.GetInt(fooditems_key[i])-1] <= PlayerPrefs.GetInt("Total_Cash"))
						{
							home.totalUpgradabale_items++;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Machine counterpart of food_initialValue with the same level rules. Locked machine rows
	/// always show the normal button with the column-0 price, since there is no buyBtn variant.
	/// </summary>
	void machine_initialValue (int initialValue , int finalValue){
		for(int i = initialValue ; i < finalValue ; i++)
		{
		GameObject gg = machine_items.transform.GetChild(i).gameObject;
			if(PlayerPrefs.GetInt(machineitem_key[i])==0)
			{
				gg.transform.Find("lock").gameObject.SetActive(true);
				gg.transform.Find("upgraded").gameObject.SetActive(false);
				gg.transform.Find("upgrade1").gameObject.SetActive(false);
				gg.transform.Find("upgrade2").gameObject.SetActive(false);
				gg.transform.Find("upgrade3").gameObject.SetActive(false);
				gg.transform.Find("button").gameObject.SetActive(true);
				gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i,0].ToString();
			}
			else
			{
				gg.transform.Find("lock").gameObject.SetActive(false);
				gg.transform.Find("button").gameObject.SetActive(true);
				gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i,0].ToString();
				gg.transform.Find("upgraded").gameObject.SetActive(false);
				gg.transform.Find("upgrade1").gameObject.SetActive(true);
				gg.transform.Find("upgrade2").gameObject.SetActive(true);
				gg.transform.Find("upgrade3").gameObject.SetActive(true);                
				gg.transform.Find("description").gameObject.SetActive(true);
				for(int j=1;j<=PlayerPrefs.GetInt(machineitem_key[i]);j++)
				{
					if(j<=PlayerPrefs.GetInt(machineitem_key[i]))
					{
						gg.transform.Find("upgrade"+j.ToString()).GetComponent<UI2DSprite>().sprite2D = upgradeImg2;
						
					}
					
					if(PlayerPrefs.GetInt(machineitem_key[i]) >= 3)
					{
						gg.transform.Find("button").gameObject.SetActive(false);
						gg.transform.Find("upgraded").gameObject.SetActive(true);
						
					}
					else
					{
						gg.transform.Find("button/amount").GetComponent<UILabel>().text = machineitems_price[i,PlayerPrefs.GetInt(machineitem_key[i])-1].ToString();

						if(j == PlayerPrefs.GetInt(machineitem_key[i]) && machineitems_price[i,PlayerPrefs.GetInt(machineitem_key[i])-1] <= PlayerPrefs.GetInt("Total_Cash"))
						{
							home.totalUpgradabale_items++;
						}
					}
				}

			}
		}
	}

	
	/// <summary>
	/// Upgrade button on a food row. gg is the button and its parent row is named "&lt;n&gt;_..."
	/// with n counted from 1, so row "3_x" maps to fooditems_key[2].
	/// </summary>
	void fooditems_btn (GameObject gg)
	{
		string inp = gg.transform.parent.name;
		int ind = inp.IndexOf('_');
		// If the name has no '_', IndexOf returns -1 and Substring throws, so every row name needs
		// that separator after a numeric prefix.
		inp = inp.Substring(0,ind);
		int ii = int.Parse(inp);
		// The cost is the price food_initialValue last wrote into the label. The label and the
		// price table therefore have to stay in step.
		int itms = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);
		if(itms<=PlayerPrefs.GetInt("Total_Cash"))
		{
			SoundManager.Static.FoodUpgradeSoundPlay();
			PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")-itms);
			total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
			// Coins are still deducted before this cap check, so a click at level 3 costs coins
			// without raising the level.
			if(PlayerPrefs.GetInt(fooditems_key[ii-1])<3)
			{
				PlayerPrefs.SetInt(fooditems_key[ii-1],PlayerPrefs.GetInt(fooditems_key[ii-1])+1);
			}
			
			// Only this row is redrawn. The shared upgradable counter is left as it is until the
			// next enable or disable pass.
			food_initialValue (ii-1 ,ii);
		}
		else
		{
			Debug.Log("not enough coins");
			GameObject popup1 = (GameObject)Instantiate(TextFlyZone,new Vector3(0f,-1250f,0f),Quaternion.identity);
			popup1.transform.parent = Panel_Dialog.transform;
			// Setting the parent keeps the popup's world scale, so the local scale is reset to one
			// to fit the dialog.
			popup1.transform.localScale = Vector3.one;
			popup1.GetComponent<PopupAchievement>().ShowPopup("Not enough Coins",0.5f,0.5f);
			SoundManager.Static.PromptPopUpSoundPlay();
			// After the popup, the panel slides to the packs tab, where coins can be bought.
			StoreCommon();
		}
		gg.GetComponent<Animation>().Play("btnClick");

	}
	
	/// <summary>
	/// Machine version of fooditems_btn, with the same name parsing, price check and level cap.
	/// </summary>
	void machineitems_btn (GameObject gg)
	{
		string inp = gg.transform.parent.name;
		int ind = inp.IndexOf('_');
		inp = inp.Substring(0,ind);
		int ii = int.Parse(inp);
		Debug.Log("ii :" + ii);
		
		int itms = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);
		if(itms<=PlayerPrefs.GetInt("Total_Cash"))
		{
			SoundManager.Static.FoodUpgradeSoundPlay();
			PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")-itms);
			total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
			if(PlayerPrefs.GetInt(machineitem_key[ii-1])<3)
			{
				PlayerPrefs.SetInt(machineitem_key[ii-1],PlayerPrefs.GetInt(machineitem_key[ii-1])+1);
			}

			// Linked machines: when row 7 first reaches level 1, key index 7 is also set to 1, and
			// rows 7 and 8 (indexes 6..7) are redrawn. When row 10 first reaches level 1, index 8
			// is set to 1, and rows 9 and 10 (indexes 8..9) are redrawn.
			if (ii == 7 && PlayerPrefs.GetInt(machineitem_key[ii-1]) == 1) {

				PlayerPrefs.SetInt(machineitem_key[ii],1);
				machine_initialValue(ii-1,ii+1);
			}
			else if (ii == 10 && PlayerPrefs.GetInt(machineitem_key[ii-1]) == 1)
			{
				PlayerPrefs.SetInt(machineitem_key[ii-2],1);
				machine_initialValue(ii-2,ii);
			}
			else
			{
				machine_initialValue (ii-1 ,ii);
			}

			// newItemString holds "#"+key markers; removing this item's marker drops it from that
			// list once it has been bought.
			if(PlayerPrefs.GetString("newItemString").Contains("#"+machineitem_key[ii-1]))
			{
				PlayerPrefs.SetString("newItemString",PlayerPrefs.GetString("newItemString").Replace("#"+machineitem_key[ii-1],string.Empty));
			}
		}
		else
		{
			Debug.Log("not enough coins");
			GameObject popup1 = (GameObject)Instantiate(TextFlyZone,new Vector3(0f,-1250f,0f),Quaternion.identity);
			popup1.transform.parent = Panel_Dialog.transform;
			popup1.transform.localScale = Vector3.one;
			popup1.GetComponent<PopupAchievement>().ShowPopup("Not enough Coins",0.5f,0.5f);
			SoundManager.Static.PromptPopUpSoundPlay();
			StoreCommon();
		}
		gg.GetComponent<Animation>().Play("btnClick");
		
	}

	/// <summary>
	/// Rows "1_" to "6_" start a Google Play purchase of StoreManagerScript.ItemsData[0] to [5];
	/// any other row number does nothing. No coins are changed here.
	/// </summary>
	void piggyitems_btn (GameObject gg)
	{
		string inp = gg.transform.parent.name;
		int ind = inp.IndexOf('_');
		inp = inp.Substring(0,ind);
		int ii = int.Parse(inp);
		Debug.Log("ii :" + ii);

		if(ii==1)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[0], "payload that gets stored and returned");
		}
		else if(ii==2)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[1], "payload that gets stored and returned");
		}
		else if(ii==3)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[2], "payload that gets stored and returned");
		}
		else if(ii==4)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[3], "payload that gets stored and returned");
		}
		else if(ii==5)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[4], "payload that gets stored and returned");
		}
		else if(ii==6)
		{
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData[5], "payload that gets stored and returned");
		}
	}

	/// <summary>
	/// Each first-purchase button below passes its own flag key to buyFoodItem.
	/// </summary>
	void buyTomato(GameObject gg)
	{
		buyFoodItem(gg, "isTomatoBought");
	}

	void buylattuce(GameObject gg)
	{
		buyFoodItem(gg, "isLattuceBought");
	}
	
	void buyKetchup(GameObject gg)
	{
		buyFoodItem(gg, "isSauceBought");
	}

	void buyCupcake1(GameObject gg)
	{
		buyFoodItem(gg, "isCupcake1Bought");
	}

	void buyCupcake2(GameObject gg)
	{
		buyFoodItem(gg, "isCupcake2Bought");
	}

	/// <summary>
	/// Buys an item for the first time. The price check and deduction work as in fooditems_btn, but
	/// the row index is parsed only after payment. requiredKey is then set to 1 and its "#" marker
	/// is removed from newItemString.
	/// </summary>
	void buyFoodItem(GameObject gg, string requiredKey)
	{
		int itms = int.Parse(gg.transform.Find("amount").GetComponent<UILabel>().text);
		if(itms<=PlayerPrefs.GetInt("Total_Cash"))
		{
			SoundManager.Static.FoodUpgradeSoundPlay();
			PlayerPrefs.SetInt("Total_Cash",PlayerPrefs.GetInt("Total_Cash")-itms);
			total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
			string inp = gg.transform.parent.name;
			int ind = inp.IndexOf('_');
			inp = inp.Substring(0,ind);
			int ii = int.Parse(inp);
			if(PlayerPrefs.GetInt(fooditems_key[ii-1])<3)
			{
				PlayerPrefs.SetInt(fooditems_key[ii-1],PlayerPrefs.GetInt(fooditems_key[ii-1])+1);
			}
			PlayerPrefs.SetInt(requiredKey,1);
			food_initialValue (ii-1 ,ii);
			
			if(PlayerPrefs.GetString("newItemString").Contains("#"+requiredKey))
			{
				PlayerPrefs.SetString("newItemString",PlayerPrefs.GetString("newItemString").Replace("#"+requiredKey,string.Empty));
			}
			
		}
		else
		{
			// Unlike the upgrade handlers, no popup appears here; the panel only slides to the
			// packs tab.
			Debug.Log("Not enough coins");
			StoreCommon();
		}
	}
	
	/// <summary>
	/// Selects the food tab. All three lists and their parents are turned on first so that every
	/// tween is visible while it moves. The lists then end at x = 0, 900 and 1800, and each
	/// off-screen parent is turned off when its tween completes.
	/// </summary>
	void CommonFoodFunction()
	{
		food_items.transform.parent.gameObject.SetActive(true);
		food_items.SetActive(true);
		machine_items.transform.parent.gameObject.SetActive(true);
		machine_items.SetActive(true);
		piggy_items.transform.parent.gameObject.SetActive(true);
		piggy_items.SetActive(true);

		ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[1]; 	// Food_On
		ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[2]; 	// Machine_Off
		ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[4]; 	// Plan_Off

		// setUseEstimatedTime(true) lets LeanTween time the slide in real time rather than by the
		// scaled game clock.
		LeanTween.moveLocalX (food_items.gameObject, 0,0.15f).setOnComplete( () => {
			
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (machine_items.gameObject,900,0.15f).setOnComplete( () => {
			machine_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (piggy_items.gameObject, 1800,0.15f).setOnComplete( () => {
			piggy_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);


	}

	/// <summary>
	/// Food tab button: switches tabs, plays the click sound and plays the button animation.
	/// </summary>
	void food_btn_fn (GameObject gg)
	{
		CommonFoodFunction ();
		SoundManager.Static.ButtonSoundPlay();
		gg.GetComponent<Animation>().Play("btnClick");
	}

	/// <summary>
	/// Selects the machines tab by placing the lists at -900, 0 and 900, then hides the food and
	/// packs parents when their slides finish.
	/// </summary>
	void machine_btn_fn (GameObject gg)
	{
		food_items.transform.parent.gameObject.SetActive(true);
		food_items.SetActive(true);
		machine_items.transform.parent.gameObject.SetActive(true);
		machine_items.SetActive(true);
		piggy_items.transform.parent.gameObject.SetActive(true);
		piggy_items.SetActive(true);

		ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[0]; 	// Food_Off
		ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[3]; 	// Machine_On
		ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[4]; 	// Plan_Off

		
		LeanTween.moveLocalX (food_items.gameObject, -900,0.15f).setOnComplete( () => {
			food_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (machine_items.gameObject, 0,0.15f).setOnComplete( () => {
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (piggy_items.gameObject, 900,0.15f).setOnComplete( () => {
			piggy_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);

		SoundManager.Static.ButtonSoundPlay();
		gg.GetComponent<Animation>().Play("btnClick");
	}
	
	/// <summary>
	/// Selects the packs tab by placing the lists at -1800, -900 and 0. Both handlers and
	/// buyFoodItem call it when coins are short, and the packs tab button calls it too.
	/// </summary>
	void StoreCommon()
	{
		food_items.transform.parent.gameObject.SetActive(true);
		food_items.SetActive(true);
		machine_items.transform.parent.gameObject.SetActive(true);
		machine_items.SetActive(true);
		piggy_items.transform.parent.gameObject.SetActive(true);
		piggy_items.SetActive(true);

		ShopObjects[0].GetComponent<UI2DSprite>().sprite2D = ShopSprites[0]; 	// Food_Off
		ShopObjects[1].GetComponent<UI2DSprite>().sprite2D = ShopSprites[2]; 	// Machine_Off
		ShopObjects[2].GetComponent<UI2DSprite>().sprite2D = ShopSprites[5]; 	// Plan_On
		
		LeanTween.moveLocalX (food_items.gameObject, -1800,0.15f).setOnComplete( () => {
			food_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (machine_items.gameObject, -900,0.15f).setOnComplete( () => {
			machine_items.transform.parent.gameObject.SetActive(false);
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		
		LeanTween.moveLocalX (piggy_items.gameObject, 0,0.15f).setOnComplete( () => {
		}).setUseEstimatedTime(true).setEase(LeanTweenType.easeInOutQuad);
		SoundManager.Static.ButtonSoundPlay();
	}

	void piggy_btn_fn (GameObject gg)
	{
		StoreCommon();
		gg.GetComponent<Animation>().Play("btnClick");
	}
	
	/// <summary>
	/// Repeats the OnEnable pass. The counter is rebuilt from any purchases made while the panel
	/// was open, and the next opening starts on the food tab.
	/// </summary>
	void OnDisable()
	{
		home.totalUpgradabale_items = 0;
		food_initialValue (0,food_items.transform.childCount);
		machine_initialValue (0,machine_items.transform.childCount);

		machine_items.SetActive(false);
		food_items.SetActive(true);   
		CommonFoodFunction();
		total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();
		Debug.Log("disable home.totalUpgradabale_items "+ home.totalUpgradabale_items);
	}

	/// <summary>
	/// Polls a static flag from StoreManagerScript and clears it, refreshing the coin label once
	/// each time it is set.
	/// </summary>
	void Update ()
	{
		if (StoreManagerScript.isOnceUpdateValue)
		{
			StoreManagerScript.isOnceUpdateValue = false;
			total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();

		}
	}
}
