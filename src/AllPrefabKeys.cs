/*
 * Seeds PlayerPrefs with first-run values for the player name, tutorial flag, high score, cash,
 * item and equipment upgrade levels, counts, cooking and burn times, purchase flags and sound
 * settings. Each key is written only when HasKey reports it absent. Values saved in later play are
 * therefore never reset.
 */
using UnityEngine;

public class AllPrefabKeys : MonoBehaviour 
{

	/// <summary>
	/// Code that reads these keys must run after this Start, or it finds them absent on first
	/// launch.
	/// </summary>
	void Start () 
	{
		// The check tests presence, not value, so a stored empty name or a level of zero counts as
		// saved.
		if(!PlayerPrefs.HasKey("PlayerName"))
		{
			PlayerPrefs.SetString("PlayerName", string.Empty);
		}
		//
		if(!PlayerPrefs.HasKey("isTuotialActive"))
		{
			PlayerPrefsX.SetBool("isTuotialActive", true);
		}
		//
		if(!PlayerPrefs.HasKey("highestScore"))
		{
			PlayerPrefs.SetInt("highestScore",0);
		}
		//
		if(!PlayerPrefs.HasKey("Total_Cash"))
		{
			// Starting cash is 1000.
			PlayerPrefs.SetInt("Total_Cash",1000);
		}
		//
		if(!PlayerPrefs.HasKey("burgerUpdateNo_first"))
		{
			// Burger, tikki, hotdog and sausage start at level 1; tomato, lettuce, ketchup, fry,
			// drink and both cupcakes start at 0.
			PlayerPrefs.SetInt("burgerUpdateNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("tikkiUpdateNo_first"))
		{
			PlayerPrefs.SetInt("tikkiUpdateNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("tomatoUpdateNo_first"))
		{
			PlayerPrefs.SetInt("tomatoUpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("lattuceUpdateNo_first"))
		{
			PlayerPrefs.SetInt("lattuceUpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("hotdogUpdateNo_first"))
		{
			PlayerPrefs.SetInt("hotdogUpdateNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("sausageUpdateNo_first"))
		{
			PlayerPrefs.SetInt("sausageUpdateNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("ketchupUpdateNo_first"))
		{
			PlayerPrefs.SetInt("ketchupUpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("fryUpdateNo_first"))
		{
			PlayerPrefs.SetInt("fryUpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("drinkUpdateNo_first"))
		{
			PlayerPrefs.SetInt("drinkUpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("cupcake1UpdateNo_first"))
		{
			PlayerPrefs.SetInt("cupcake1UpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("cupcake2UpdateNo_first"))
		{
			PlayerPrefs.SetInt("cupcake2UpdateNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("TikkiPanUpgradeNo_first"))
		{
			// The two pans start at upgrade 1, while the drink and fry machines start at 0.
			PlayerPrefs.SetInt("TikkiPanUpgradeNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("sasPanUpgradeNo_first"))
		{
			PlayerPrefs.SetInt("sasPanUpgradeNo_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("drinkMachineUpgradeNo_first"))
		{
			PlayerPrefs.SetInt("drinkMachineUpgradeNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("fryMachineUpgradeNo_first"))
		{
			PlayerPrefs.SetInt("fryMachineUpgradeNo_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("TikkiPanCount_first"))
		{
			// One tikki pan and one sausage pan exist at start. Each cooks with a making time of
			// 10 and a burn time of 8.
			PlayerPrefs.SetInt("TikkiPanCount_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("TikkiMakingTime_first"))
		{
			PlayerPrefs.SetInt("TikkiMakingTime_first",10);
		}
		//
		if(!PlayerPrefs.HasKey("TikkiBurnTime_first"))
		{
			PlayerPrefs.SetInt("TikkiBurnTime_first",8);
		}
		//
		if(!PlayerPrefs.HasKey("SauPanCount_first"))
		{
			PlayerPrefs.SetInt("SauPanCount_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("SasMakingTime_first"))
		{
			PlayerPrefs.SetInt("SasMakingTime_first",10);
		}
		//
		if(!PlayerPrefs.HasKey("SasBurnTime_first"))
		{
			PlayerPrefs.SetInt("SasBurnTime_first",8);
		}
		//
		if(!PlayerPrefs.HasKey("BurgerPlaceCount_first"))
		{
			PlayerPrefs.SetInt("BurgerPlaceCount_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("SausagePlaceCount_first"))
		{
			PlayerPrefs.SetInt("SausagePlaceCount_first",1);
		}
		//
		if(!PlayerPrefs.HasKey("DrinkMachineCount_first"))
		{
			// The drink machine and fry counts start at 0, yet their making times are still seeded
			// with 10.
			PlayerPrefs.SetInt("DrinkMachineCount_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("DrinkMakingTime_first"))
		{
			PlayerPrefs.SetInt("DrinkMakingTime_first",10);
		}
		//
		if(!PlayerPrefs.HasKey("FryCount_first"))
		{
			PlayerPrefs.SetInt("FryCount_first",0);
		}
		//
		if(!PlayerPrefs.HasKey("FryMakingTime_first"))
		{
			PlayerPrefs.SetInt("FryMakingTime_first",10);
		}
		//
		if(!PlayerPrefs.HasKey("isTomatoBought"))
		{
			PlayerPrefs.SetInt("isTomatoBought",0);
		}
		//
		if(!PlayerPrefs.HasKey("isLattuceBought"))
		{
			PlayerPrefs.SetInt("isLattuceBought",0);
		}
		//
		if(!PlayerPrefs.HasKey("isSauceBought"))
		{
			PlayerPrefs.SetInt("isSauceBought",0);
		}
		//
		if(!PlayerPrefs.HasKey("isCupcake1Bought"))
		{
			PlayerPrefs.SetInt("isCupcake1Bought",0);
		}
		//
		if(!PlayerPrefs.HasKey("isCupcake2Bought"))
		{
			PlayerPrefs.SetInt("isCupcake2Bought",0);
		}
		//
		if(!PlayerPrefs.HasKey("cupcake1_count"))
		{
			PlayerPrefs.SetInt("cupcake1_count",10);
		}
		//
		if(!PlayerPrefs.HasKey("cupcake2_count"))
		{
			PlayerPrefs.SetInt("cupcake2_count",10);
		}
		//
		if(!PlayerPrefs.HasKey("music_on"))
		{
			PlayerPrefs.SetInt("music_on",1);
		}
		//
		if(!PlayerPrefs.HasKey("sound_on"))
		{
			PlayerPrefs.SetInt("sound_on",1);
		}
		// The new-item string starts empty, the same way as the player name.
		if(!PlayerPrefs.HasKey("newItemString"))
		{
			PlayerPrefs.SetString("newItemString",string.Empty);
		}
	}
}
