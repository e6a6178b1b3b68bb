/*
 * Sets up one level of a food-order game. Awake zeroes the per-level counters; in offline mode it
 * first shows or hides kitchen equipment from saved PlayerPrefs upgrade and purchase values, then
 * loads the selected level's numbers. levelDataEntry takes the target, time and per-item and
 * per-order counts from one large switch, then expands those counts into two shuffled lists: one
 * of order sizes and one of item codes. itemPricetoPay prices a finished dish by adding up
 * itemUpgradeCheck's price for each ingredient, and that price depends on the ingredient's stored
 * upgrade tier. The public static fields can be read by any script without a reference to this
 * component, and they keep their values for the life of the process, so Awake resets them before a
 * level is built.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The inspector must fill the GameObject arrays before Awake runs. checkItemsInitial indexes them
/// directly, so fryMachine needs at least one element, drinkMachine and cupcake at least two, and
/// topping at least three.
/// </summary>
public class DataEntry : MonoBehaviour {

	//----level config / item config
	public List<int> customerItemsList = new List<int>();
	/// <summary>
	/// One entry per customer, holding 1, 2 or 3 and built from custOrder1..3. In the level tables
	/// the entries add up to total_order. For level 1, three 1s and two 2s give 5 entries
	/// (levelTotal_customer) and 3 + 4 = 7 items (total_order).
	/// </summary>
	public List<int> customerOrderNoList = new List<int>();

	

	/// <summary>
	/// Per-level item counts. Each levelDataEntry case writes all ten of them, and addItemsInList
	/// reads them once. In the level tables their sum equals total_order; for level 1, burger_count
	/// 3 plus sas_count 4 gives 7.
	/// </summary>
	int burger_count ;
	int burgerTom_count;
	int burgerLat_count;
	int burgerTomLat_count;
	int sas_count;
	int sasTom_count;
	int fry_count;
	int drink_count;
	int cupcake1_count;
	int cupcake2_count;

    /// <summary>
    /// Six 0/1 flags, replaced by every level case; the starting value equals level 1's. Index 3
    /// first turns on at level 7, the first level with fry_count above zero. Index 4 turns on at
    /// level 10 with cupcake1_count, index 2 at level 16 with drink_count, and index 5 at level 25
    /// with cupcake2_count.
    /// </summary>
    public int[] levelItems = new int[]{1,1,0,0,0,0}; 
    /// <summary>
    /// Three 0/1 flags set by most level cases; level 9 has no assignment and keeps whatever the
    /// field already holds. Index 0 turns on at level 3 together with the first burgerTom_count.
    /// Index 2 turns on at level 22 with the first sasTom_count, and index 1 at level 30 with the
    /// first burgerLat_count.
    /// </summary>
    public int[] levelItems_topping = new int[]{0,0,0};

    /// <summary>
    /// Static level time. Awake zeroes it, and the matching levelDataEntry case sets it; being
    /// static, it can be read from other scripts without this component.
    /// </summary>
    public static int level_time;
	/// <summary>
	/// Guards the level_time assignment in each case. levelDataEntry sets it true just before the
	/// switch, so the guarded assignment in the chosen case always runs and then clears the flag.
	/// </summary>
	bool istimeReset ;
	
	/// <summary>
	/// Static level totals that Awake zeroes on every load. levelDataEntry fills
	/// levelTotal_customer and leveltarget and zeroes leveltip. The shown code changes
	/// levelcurrent_earning and serverdCustomer only in Awake.
	/// </summary>
	public static int levelTotal_customer;    
    public static int leveltarget;
    public static int levelcurrent_earning;     
    public static int serverdCustomer;
	public static int leveltip;
	/// <summary>
	/// Number of customers whose entry in customerOrderNoList is 1, 2 or 3. Their sum equals
	/// levelTotal_customer in the level tables; for level 3, 5 + 3 + 1 gives 9.
	/// </summary>
	int custOrder1 ;
	int custOrder2 ;
	int custOrder3 ;
	/// <summary>
	/// Item total for the level, set by each case. It equals custOrder1 + 2·custOrder2 +
	/// 3·custOrder3; for level 3 that is 5 + 6 + 3 = 14.
	/// </summary>
	int total_order ;



    public GameObject[] allOrders ;    

    //level 
    public GameObject[] tikkkiPan;
    public GameObject[] sasPan;
    public GameObject[] fryMachine;
    public GameObject[] drinkMachine;
    public GameObject[] cupcake;
    public GameObject[] topping;
    public GameObject[] bugerLock;
    public GameObject[] hotdogLock;  

    public GameObject tikkiRaw ;
    public GameObject sasRaw ;
	public GameObject burgerBun_table;
	public GameObject hotdog_table;
	public Sprite redBar ;

    /// <summary>
    /// Resets every per-level static and count field first, because static values left from a
    /// previous level would otherwise carry into this one. Only after that does it load the level
    /// in offline mode.
    /// </summary>
    void Awake()
	{		
		istimeReset = true;
		leveltarget = 0;
		levelcurrent_earning = 0;
		level_time = 0;
		levelTotal_customer = 0;
		burger_count =0;
		burgerTom_count = 0;
		burgerLat_count = 0;
		burgerTomLat_count= 0;
		sas_count = 0;
		sasTom_count =0;
		fry_count= 0;
		drink_count = 0;
		cupcake1_count = 0;
		cupcake2_count =0;
		custOrder1 = 0;
		custOrder2 = 0;
		custOrder3 = 0;
		total_order = 0;
		leveltip = 0;
		serverdCustomer = 0;

		// Only offline mode builds equipment and level data here. In any other mode the lists stay
		// as the inspector left them, and the static targets stay at zero.
		if(GamePlayHandling.isOfflineMode)
		{
			// Runs before levelDataEntry. It only toggles scene objects and rewrites making-time
			// keys, and the level tables do not depend on it.
			checkItemsInitial();
			// Takes the level number from levelScreen_first.selectedLevel. A number with no case
			// leaves the zeroed counts in place, so both lists receive nothing new.
			levelDataEntry(levelScreen_first.selectedLevel );
			// The tutorial override has to come after levelDataEntry. In the other order, the
			// level case would overwrite the target of 20 with its own value.
			if(PlayerPrefsX.GetBool("isTuotialActive"))
			{
				leveltarget = 20;
			}
		}

        // Background sound starts in every mode, after any level setup.
        SoundManager.Static.InnerBgSoundPlay();
	}
	/// <summary>
	/// Reads saved PlayerPrefs values and shows or hides the matching equipment objects. It also
	/// caps the four station upgrade tiers at 3 and writes back the making time for each tier.
	/// Missing keys read as 0, which hides the optional items and leaves the pans and making times
	/// untouched.
	/// </summary>
	void checkItemsInitial()
	{		

		// The pans are only changed once an upgrade value above zero exists; otherwise they keep
		// their scene state. When they are changed, the first TikkiPanCount_first pans are shown
		// and the rest hidden.
		if(PlayerPrefs.GetInt("TikkiPanUpgradeNo_first")>0)
		{			
			
			for(int i=0; i<tikkkiPan.Length; i++)
			{
				
				// i <= count - 1 is the same test as i < count. With a count of 2 and four pans,
				// indices 0 and 1 are shown and 2 and 3 hidden; a count of 0 hides all of them.
				if(i<= PlayerPrefs.GetInt("TikkiPanCount_first")-1)
				{
					tikkkiPan[i].SetActive(true);
				}
				else{
					tikkkiPan[i].SetActive(false);
				}
			}
		}
		// Same rule as the first pans, but the count comes from the key SauPanCount_first, whose
		// prefix differs from the upgrade key.
		if(PlayerPrefs.GetInt("sasPanUpgradeNo_first")>0)
		{			
			for(int i=0; i<sasPan.Length; i++)
			{
				if(i<= PlayerPrefs.GetInt("SauPanCount_first")-1)
				{
					sasPan[i].SetActive(true);
				}
				else{
					sasPan[i].SetActive(false);
				}
			}
		}
		// Only the first fry machine is controlled; a saved count of 1 or more shows it.
		if(PlayerPrefs.GetInt("FryCount_first")>0)
		{			
			fryMachine[0].gameObject.SetActive(true);
		}
		else{
			fryMachine[0].gameObject.SetActive(false);
		}
		// Counts 0, 1 and 2 show that many drink machines. Any other value matches no case and
		// leaves both machines as they are.
		switch(PlayerPrefs.GetInt("DrinkMachineCount_first"))
		{
			case 0:

			drinkMachine[0].gameObject.SetActive(false);
			drinkMachine[1].gameObject.SetActive(false);
			break;

			case 1:

			drinkMachine[0].gameObject.SetActive(true);
			drinkMachine[1].gameObject.SetActive(false);
			break;

			case 2:

			drinkMachine[0].gameObject.SetActive(true);
			drinkMachine[1].gameObject.SetActive(true);
			break;

		}

		// Each purchase flag shows its object when it is 1 or more and hides it otherwise, so a
		// missing key hides the object.
		if(PlayerPrefs.GetInt("isCupcake1Bought")>=1)
		{
			cupcake[0].gameObject.SetActive(true);
		}
		else
		{
			cupcake[0].gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetInt("isCupcake2Bought")>=1)
		{
			cupcake[1].gameObject.SetActive(true);
		}
		else
		{
			cupcake[1].gameObject.SetActive(false);
		}

		// topping indices 0, 1 and 2 follow the saved tomato, lattuce and sauce flags.
		if(PlayerPrefs.GetInt("isTomatoBought")>=1)
		{
			topping[0].gameObject.SetActive(true);
		}
		else
		{
			topping[0].gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("isLattuceBought")>=1)
		{
			topping[1].gameObject.SetActive(true);
		}
		else
		{
			topping[1].gameObject.SetActive(false);
		}

		if(PlayerPrefs.GetInt("isSauceBought")>=1)
		{
			topping[2].gameObject.SetActive(true);
		}
		else
		{
			topping[2].gameObject.SetActive(false);
		}			

		// Caps the saved tier at 3 and writes the cap back to PlayerPrefs, so later reads also see
		// 3. A stored 5 becomes 3, which then selects a making time of 6.
		if(PlayerPrefs.GetInt("TikkiPanUpgradeNo_first")>3)
		{
			PlayerPrefs.SetInt("TikkiPanUpgradeNo_first",3);
		}
		// Tiers 1, 2 and 3 map to making times 10, 8 and 6. A tier of 0 or below matches no case
		// and leaves any saved making time unchanged.
		switch(PlayerPrefs.GetInt("TikkiPanUpgradeNo_first"))
		{
			case 1:
				PlayerPrefs.SetInt("TikkiMakingTime_first", 10);
			break;
			case 2:
				PlayerPrefs.SetInt("TikkiMakingTime_first", 8);
			break;
			case 3:
				PlayerPrefs.SetInt("TikkiMakingTime_first", 6);
			break;
		}


		// Same cap and time table as the first pans, applied to the second pan type.
		if(PlayerPrefs.GetInt("sasPanUpgradeNo_first")>3)
		{
			PlayerPrefs.SetInt("sasPanUpgradeNo_first",3);
		}
		switch(PlayerPrefs.GetInt("sasPanUpgradeNo_first"))
		{
			case 1:
				PlayerPrefs.SetInt("SasMakingTime_first", 10);
			break;
			case 2:
				PlayerPrefs.SetInt("SasMakingTime_first", 8);
			break;
			case 3:
				PlayerPrefs.SetInt("SasMakingTime_first", 6);
			break;
		}


		// Same cap and time table, applied to the drink machine.
		if(PlayerPrefs.GetInt("drinkMachineUpgradeNo_first")>3)
		{
			PlayerPrefs.SetInt("drinkMachineUpgradeNo_first",3);
		}
		switch(PlayerPrefs.GetInt("drinkMachineUpgradeNo_first"))
		{
			case 1:
				PlayerPrefs.SetInt("DrinkMakingTime_first", 10);
			break;
			case 2:
				PlayerPrefs.SetInt("DrinkMakingTime_first", 8);
			break;
			case 3:
				PlayerPrefs.SetInt("DrinkMakingTime_first", 6);
			break;
		}


		// Same cap and time table, applied to the fry machine.
		if(PlayerPrefs.GetInt("fryMachineUpgradeNo_first")>3)
		{
			PlayerPrefs.SetInt("fryMachineUpgradeNo_first",3);
		}
		switch(PlayerPrefs.GetInt("fryMachineUpgradeNo_first"))
		{
			case 1:
				PlayerPrefs.SetInt("FryMakingTime_first", 10);
			break;
			case 2:
				PlayerPrefs.SetInt("FryMakingTime_first", 8);
			break;
			case 3:
				PlayerPrefs.SetInt("FryMakingTime_first", 6);
			break;
		}

		// Hides the first N lock objects, where N is the saved place count; a count of 0 hides
		// none. N must not exceed bugerLock.Length, or indexing throws IndexOutOfRangeException.
		for(int j=0; j<PlayerPrefs.GetInt("BurgerPlaceCount_first");j++)
		{
			bugerLock[j].SetActive(false);
		}		
		// Same rule for hotdogLock. Its count must not exceed hotdogLock.Length.
		for(int j=0; j<PlayerPrefs.GetInt("SausagePlaceCount_first");j++)
		{
			hotdogLock[j].SetActive(false);
		}
	}

    /// <summary>
    /// Appends one item code per counted item, grouped by type, then shuffles the whole list. The
    /// list is not cleared first, so a second call adds another full set on top of the first. With
    /// level 1's counts it first builds [0,0,0,6,6,6,6] and then shuffles that.
    /// </summary>
    void addItemsInList()
    {
		// The codes are added in this fixed order. Each code's meaning therefore rests on its
		// position in this sequence, not on the order the fields are declared.
		for(int j=0; j<burger_count;j++)
		{
			customerItemsList.Add(0);
		}
		for(int j=0; j<burgerLat_count;j++)
		{
			customerItemsList.Add(1);
		}
		for(int j=0; j<burgerTom_count;j++)
		{
			customerItemsList.Add(2);
		}
		for(int j=0; j<burgerTomLat_count;j++)
		{
			customerItemsList.Add(3);
		}
		for(int j=0; j<drink_count;j++)
		{
			customerItemsList.Add(4);
		}
		for(int j=0; j<fry_count;j++)
		{
			customerItemsList.Add(5);
		}
		for(int j=0; j<sas_count;j++)
		{
			customerItemsList.Add(6);
		}
		for(int j=0; j<sasTom_count;j++)
		{
			customerItemsList.Add(7);
		}
		for(int j=0; j<cupcake1_count;j++)
		{
			customerItemsList.Add(8);
		}
		for(int j=0; j<cupcake2_count;j++)
		{
			customerItemsList.Add(9);
		}
		

		// Fisher–Yates shuffle: each position i swaps with a random position from i to the end.
		// This makes every ordering equally likely and changes no count. It also shuffles any
		// entries left from an earlier call.
		for(int i=0; i<customerItemsList.Count; i++)
		{
			int temp = customerItemsList[i];
			// UnityEngine.Random.Range with int arguments excludes the maximum, so randomIndex
			// stays within i..Count-1. A swap with itself is allowed.
			int randomIndex = Random.Range(i, customerItemsList.Count);
			customerItemsList[i] = customerItemsList[randomIndex];
			customerItemsList[randomIndex] = temp;
		}
		
    }

	/// <summary>
	/// Builds one entry per customer from custOrder1..3, then shuffles with the same Fisher–Yates
	/// pass as addItemsInList. For level 1 it builds [1,1,1,2,2] and shuffles that. Like the item
	/// list, this list is appended to and never cleared here.
	/// </summary>
	void addCustOrderNo()
    {
		
		for(int j=0; j<custOrder1;j++)
		{
			customerOrderNoList.Add(1);
		}
		for(int j=0; j<custOrder2;j++)
		{
			customerOrderNoList.Add(2);
		}
		for(int j=0; j<custOrder3;j++)
		{
			customerOrderNoList.Add(3);
		}

		
		// Random.Range(i, Count) never returns Count, so the swap index stays in range. An empty
		// list skips the loop.
		for(int i=0; i < customerOrderNoList.Count; i++)
		{
			int temp = customerOrderNoList[i];
			int randomIndex = Random.Range(i, customerOrderNoList.Count);
			customerOrderNoList[i] = customerOrderNoList[randomIndex];
			customerOrderNoList[randomIndex] = temp;
		}
		
    }



    /// <summary>
    /// Loads the numbers for level_no, 1 to 51, into the instance and static fields. It then builds
    /// the shuffled order-size and item lists from them. Any other number matches no case: the
    /// fields keep their current values, and those counts are appended to the lists again.
    /// </summary>
    public void levelDataEntry(int level_no)
    {
		Debug.Log( "level_no "+level_no);
		// Must be true before the switch, so the chosen case writes level_time.
		istimeReset = true;
		// Each level starts with no tip, whatever the previous level left.
		leveltip = 0;


		// Every case sets the same group of fields. When editing a level, keep three rules:
		// custOrder1 + custOrder2 + custOrder3 equals levelTotal_customer; custOrder1 +
		// 2·custOrder2 + 3·custOrder3 equals total_order; and the ten item counts add up to
		// total_order.
		switch (level_no)
        {
            // Level 1 shows the rules: 3 + 2 = 5 customers, 3 + 4 = 7 orders, and 3 burgers plus 4
            // sausages make 7 items. Only the first two levelItems flags are set.
            case 1:
                levelItems = new int[] { 1, 1, 0, 0, 0, 0};
				leveltarget = 35;
				if(istimeReset)
				{	
					level_time = 35;
					istimeReset = false;
				}
				levelTotal_customer = 5;
				total_order = 7;
				burger_count = 3;
				burgerLat_count = 0;
				burgerTom_count= 0;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 4;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 3;
				custOrder2 = 2;
				custOrder3 = 0;
				
				levelItems_topping =new int[]{0,0,0};
				

                break;
            
            case 2:
				levelItems = new int[] { 1, 1, 0, 0, 0, 0 };
				leveltarget = 45;
				if(istimeReset)
				{
				level_time = 45;
				istimeReset = false;
				}
				
				levelTotal_customer = 6;
				total_order = 9;
				burger_count = 4;
				burgerLat_count = 0;
				burgerTom_count= 0;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 5;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 3;
				custOrder2 = 3;
				custOrder3 = 0;
				levelItems_topping =new int[]{0,0,0};
				
                break;
            
            // First level with burgerTom_count and topping flag 0. Check: 5 + 3 + 1 = 9 customers,
            // and 5 + 6 + 3 = 14 matches 5 + 4 + 5 items.
            case 3:
				levelItems = new int[] { 1, 1, 0, 0, 0, 0 };
				leveltarget = 76;
				if(istimeReset)
				{				
				level_time = 54;
				istimeReset = false;
				}
				
				levelTotal_customer = 9;
				total_order = 14;
				burger_count = 5;
				burgerLat_count = 0;
				burgerTom_count= 4;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 5;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 5;
				custOrder2 = 3;
				custOrder3 = 1;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 4:
				levelItems = new int[] { 1, 1, 0, 0, 0, 0 };
				leveltarget = 102;
				if(istimeReset)
				{				
				level_time = 75;
				istimeReset = false;
				}
				levelTotal_customer = 11;
				total_order = 19;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 5;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 6;
				custOrder2 = 2;
				custOrder3 = 3;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 5:
				levelItems = new int[] { 1, 1, 0, 0, 0, 0 };
				leveltarget = 122;
				if(istimeReset)
				{				
				level_time = 78;
				istimeReset = false;
				}
				levelTotal_customer = 13;
				total_order = 22;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 8;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 7;
				custOrder2 = 3;
				custOrder3 = 3;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 6:
				levelItems = new int[] { 1, 1, 0, 0, 0, 0 };
				leveltarget = 138;
				if(istimeReset)
				{				
				level_time = 77;
				istimeReset = false;
				}
				levelTotal_customer = 12;
				total_order = 21;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 7;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 0;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 6;
				custOrder2 = 3;
				custOrder3 = 3;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            // First level with fry_count, and levelItems index 3 turns on with it. Items: 6 + 6 +
            // 4 + 6 = 22 = total_order.
            case 7:
				levelItems = new int[] { 1, 1, 0, 1, 0, 0 };
				leveltarget = 138;
				if(istimeReset)
				{
				level_time = 86;
				istimeReset = false;
				}
				levelTotal_customer = 12;
				total_order = 22;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 6;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 4;
				sas_count = 6;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 6;
				custOrder2 = 2;
				custOrder3 = 4;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 8:
				levelItems = new int[] { 1, 1, 0, 1, 0, 0 };
				leveltarget = 129;
				if(istimeReset)
				{				
				level_time = 85;
				istimeReset = false;
				}
				levelTotal_customer = 12;
				total_order = 21;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 5;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 5;
				sas_count = 5;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 6;
				custOrder2 = 3;
				custOrder3 = 3;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            // This case assigns no levelItems_topping, so the array from the previous call or the
            // initializer stays in place.
            case 9:
				levelItems = new int[] { 1, 1, 0, 1, 0, 0 };
				
				leveltarget = 167;
				if(istimeReset)
				{				
				level_time = 90;
				istimeReset = false;
				}
				levelTotal_customer = 12;
				total_order = 22;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 5;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 5;
				sas_count = 6;
				sasTom_count =0;
				cupcake1_count = 0;
				cupcake2_count =0;
				custOrder1 = 5;
				custOrder2 = 4;
				custOrder3 = 3;
				
                break;
            
            // cupcake1_count and levelItems index 4 start here. 4 + 8 + 18 = 30 orders from 14
            // customers.
            case 10:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				leveltarget = 207;
				if(istimeReset)
				{				
				level_time = 102;
				istimeReset = false;
				}
				levelTotal_customer = 14;
				total_order = 30;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 6;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 4;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 6;
				cupcake2_count =0;
				custOrder1 = 4;
				custOrder2 = 4;
				custOrder3 = 6;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 11:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				
				leveltarget = 265;
				if(istimeReset)
				{				
				level_time = 112;
				istimeReset = false;
				}
				levelTotal_customer = 14;
				total_order = 32;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count= 7;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 5;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 5;
				cupcake2_count =0;
				custOrder1 = 3;
				custOrder2 = 4;
				custOrder3 = 7;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 12:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				leveltarget = 248;
				if(istimeReset)
				{				
				level_time = 109;
				istimeReset = false;
				}
				levelTotal_customer = 16;
				total_order = 33;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 5;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 6;
				sas_count = 6;
				sasTom_count =0;
				cupcake1_count = 9;
				cupcake2_count =0;
				custOrder1 = 5;
				custOrder2 = 5;
				custOrder3 = 6;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 13:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				
				leveltarget = 280;
				if(istimeReset)
				{				
				level_time = 116;
				istimeReset = false;
				}
				levelTotal_customer = 18;
				total_order = 36;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 7;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 6;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 9;
				cupcake2_count =0;
				custOrder1 = 5;
				custOrder2 = 8;
				custOrder3 = 5;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 14:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				leveltarget = 296;
				if(istimeReset)
				{				
				level_time = 121;
				istimeReset = false;
				}
				levelTotal_customer = 17;
				total_order = 37;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 6;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 8;
				cupcake2_count =0;
				custOrder1 = 5;
				custOrder2 = 4;
				custOrder3 = 8;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 15:
				levelItems = new int[] { 1, 1, 0, 1, 1, 0 };
				leveltarget = 373;
				if(istimeReset)
				{				
				level_time = 105;
				istimeReset = false;
				}
				levelTotal_customer = 19;
				total_order = 39;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 0;
				fry_count= 7;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 9;
				cupcake2_count =0;
				custOrder1 = 6;
				custOrder2 = 6;
				custOrder3 = 7;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            // drink_count and levelItems index 2 start here, and from this level custOrder1 is 0,
            // so no customer orders a single item. Check: 7 + 9 = 16 customers, and 14 + 27 = 41
            // orders.
            case 16:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 396;
				if(istimeReset)
				{				
				level_time = 122;
				istimeReset=false;
				}
				levelTotal_customer = 16;
				total_order = 41;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 7;
				burgerTomLat_count= 0;
				drink_count = 7;
				fry_count= 7;
				sas_count = 7;
				sasTom_count =0;
				cupcake1_count = 7;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 7;
				custOrder3 = 9;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 17:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 416;
				if(istimeReset)
				{				
				level_time = 130;
				istimeReset=false;
				}
				levelTotal_customer = 18;
				total_order = 43;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 7;
				burgerTomLat_count= 0;
				drink_count = 7;
				fry_count= 7;
				sas_count = 8;
				sasTom_count =0;
				cupcake1_count = 7;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 11;
				custOrder3 = 7;
				levelItems_topping =new int[]{1,0,0};
				
                break;
            
            case 18:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 422;
				if(istimeReset)
				{				
				level_time = 139;
				istimeReset=false;
				}
				levelTotal_customer = 18;
				total_order = 46;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 5;
				burgerTomLat_count= 0;
				drink_count = 9;
				fry_count= 8;
				sas_count = 8;
				sasTom_count =0;
				cupcake1_count = 10;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 8;
				custOrder3 = 10;
				levelItems_topping =new int[]{1,0,0};
                break;
            
            case 19:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 470;
				if(istimeReset)
				{				
				level_time = 147;
				istimeReset=false;
				}
				levelTotal_customer = 19;
				total_order = 48;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 7;
				sas_count = 9;
				sasTom_count =0;
				cupcake1_count = 7;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 9;
				custOrder3 = 10;
				levelItems_topping =new int[]{1,0,0};
                break;
            
            case 20:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 502;
				if(istimeReset)
				{				
				level_time = 160;
				istimeReset=false;
				}
				levelTotal_customer = 21;
				total_order = 52;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 9;
				fry_count= 9;
				sas_count = 9;
				sasTom_count =0;
				cupcake1_count = 8;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 11;
				custOrder3 = 10;
				levelItems_topping =new int[]{1,0,0};
                break;
            
            case 21:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 632;
				if(istimeReset)
				{				
				level_time = 160;
				istimeReset=false;
				}
				
				levelTotal_customer = 22;
				total_order = 55;
				burger_count = 9;
				burgerLat_count = 0;
				burgerTom_count= 12;
				burgerTomLat_count= 0;
				drink_count = 9;
				fry_count= 8;
				sas_count = 9;
				sasTom_count =0;
				cupcake1_count = 8;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 11;
				custOrder3 = 11;
				levelItems_topping =new int[]{1,0,0};
                break;
            
            // First sasTom_count, and topping flag 2 turns on with it.
            case 22:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 672;
				if(istimeReset)
				{				
				level_time = 159;
				istimeReset=false;
				}
				
				levelTotal_customer = 23;
				total_order = 57;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 9;
				fry_count= 7;
				sas_count = 11;
				sasTom_count =7;
				cupcake1_count = 8;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 12;
				custOrder3 = 11;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 23:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 693;
				if(istimeReset)
				{				
				level_time = 148;
				istimeReset=false;
				}
				
				levelTotal_customer = 23;
				total_order = 58;
				burger_count = 6;
				burgerLat_count = 0;
				burgerTom_count= 11;
				burgerTomLat_count= 0;
				drink_count = 7;
				fry_count= 12;
				sas_count = 5;
				sasTom_count =8;
				cupcake1_count = 9;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 11;
				custOrder3 = 12;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 24:
				levelItems = new int[] { 1, 1, 1, 1, 1, 0 };
				leveltarget = 693;
				if(istimeReset)
				{				
				level_time = 153;
				istimeReset=false;
				}
				
				levelTotal_customer = 22;
				total_order = 60;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 10;
				sas_count = 6;
				sasTom_count =9;
				cupcake1_count = 12;
				cupcake2_count =0;
				custOrder1 = 0;
				custOrder2 = 6;
				custOrder3 = 16;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            // First cupcake2_count; all six levelItems flags are on from here.
            case 25:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 704;
				if(istimeReset)
				{				
				level_time = 161;
				istimeReset=false;
				}
				
				levelTotal_customer = 22;
				total_order = 62;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 8;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 11;
				sas_count = 7;
				sasTom_count =8;
				cupcake1_count = 6;
				cupcake2_count =7;
				custOrder1 = 0;
				custOrder2 = 4;
				custOrder3 = 18;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 26:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 720;
				if(istimeReset)
				{				
				level_time = 157;
				istimeReset=false;
				}
				
				levelTotal_customer = 23;
				total_order = 64;
				burger_count = 7;
				burgerLat_count = 0;
				burgerTom_count= 9;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 9;
				sas_count = 7;
				sasTom_count =8;
				cupcake1_count = 8;
				cupcake2_count =8;
				custOrder1 = 0;
				custOrder2 = 5;
				custOrder3 = 18;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 27:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 771;
				if(istimeReset)
				{				
				level_time = 162;
				istimeReset=false;
				}
				
				levelTotal_customer = 24;
				total_order = 66;
				burger_count = 8;
				burgerLat_count = 0;
				burgerTom_count= 10;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 8;
				sas_count = 8;
				sasTom_count =10;
				cupcake1_count = 7;
				cupcake2_count =7;
				custOrder1 = 0;
				custOrder2 = 6;
				custOrder3 = 18;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 28:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 755;
				if(istimeReset)
				{				
				level_time = 161;
				istimeReset=false;
				}
				
				levelTotal_customer = 25;
				total_order = 68;
				burger_count = 5;
				burgerLat_count = 0;
				burgerTom_count= 10;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 10;
				sas_count = 8;
				sasTom_count =8;
				cupcake1_count = 10;
				cupcake2_count =9;
				custOrder1 = 0;
				custOrder2 = 7;
				custOrder3 = 18;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            case 29:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 797;
				if(istimeReset)
				{				
				level_time = 168;
				istimeReset=false;
				}
				
				levelTotal_customer = 25;
				total_order = 69;			
				
				burger_count = 5;
				burgerLat_count = 0;
				burgerTom_count= 12;
				burgerTomLat_count= 0;
				drink_count = 8;
				fry_count= 13;
				sas_count = 4;
				sasTom_count =9;
				cupcake1_count = 7;
				cupcake2_count =8;
				custOrder1 = 0;
				custOrder2 = 6;
				custOrder3 = 19;
				levelItems_topping =new int[]{1,0,1};
                break;
            
            // First burgerLat_count and burgerTomLat_count, with all three topping flags on;
            // custOrder1 returns. Check: 5 + 7 + 20 = 32 customers, and 5 + 14 + 60 = 79 orders.
            case 30:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
					leveltarget = 1170;
				if(istimeReset)
				{				
				level_time = 182;
				istimeReset=false;
				}
				
				levelTotal_customer = 32;
				total_order = 79;
				
				burger_count = 7;
				burgerLat_count = 6;
				burgerTom_count= 11;
				burgerTomLat_count= 2;
				drink_count = 9;
				fry_count= 11;
				sas_count = 6;
				sasTom_count =8;
				cupcake1_count = 11;
				cupcake2_count =8;
				custOrder1 = 5;
				custOrder2 = 7;
				custOrder3 = 20;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 31:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1323;
				if(istimeReset)
				{				
				level_time = 201;
				istimeReset=false;
				}
				
				levelTotal_customer = 35;
				total_order = 86;
				
				burger_count = 5;
				burgerLat_count = 7;
				burgerTom_count= 11;
				burgerTomLat_count= 5;
				drink_count = 9;
				fry_count= 15;
				sas_count = 6;
				sasTom_count =9;
				cupcake1_count = 11;
				cupcake2_count =8;
				custOrder1 = 5;
				custOrder2 = 9;
				custOrder3 = 21;
				levelItems_topping =new int[]{1,1,1};
					
                break;
            
            case 32:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1367;
				if(istimeReset)
				{				
				level_time = 210;
				istimeReset=false;
				}
				
				levelTotal_customer = 36;
				total_order = 87;
				
				burger_count = 8;
				burgerLat_count = 7;
				burgerTom_count= 9;
				burgerTomLat_count= 6;
				drink_count = 9;
				fry_count= 13;
				sas_count = 7;
				sasTom_count =9;
				cupcake1_count = 11;
				cupcake2_count =8;
				custOrder1 = 6;
				custOrder2 = 9;
				custOrder3 = 21;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 33:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1344;
				if(istimeReset)
				{				
				level_time = 207;
				istimeReset=false;
				}
				
				levelTotal_customer = 36;
				total_order = 87;
				
				burger_count = 5;
				burgerLat_count = 7;
				burgerTom_count= 9;
				burgerTomLat_count= 6;
				drink_count = 9;
				fry_count= 16;
				sas_count = 6;
				sasTom_count =9;
				cupcake1_count = 12;
				cupcake2_count =8;
				custOrder1 = 7;
				custOrder2 = 7;
				custOrder3 = 22;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 34:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1597;
				if(istimeReset)
				{				
				level_time = 235;
				istimeReset=false;
				}
				levelTotal_customer = 41;
				total_order = 99;
				
				burger_count = 8;
				burgerLat_count = 8;
				burgerTom_count= 12;
				burgerTomLat_count= 8;
				drink_count = 9;
				fry_count= 18;
				sas_count = 5;
				sasTom_count =11;
				cupcake1_count = 11;
				cupcake2_count =9;
				custOrder1 = 6;
				custOrder2 = 12;
				custOrder3 = 23;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 35:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1624;
				if(istimeReset)
				{				
				level_time = 224;
				istimeReset=false;
				}
				
				levelTotal_customer = 43;
				total_order = 99;
				
				burger_count = 8;
				burgerLat_count = 8;
				burgerTom_count= 15;
				burgerTomLat_count= 7;
				drink_count = 8;
				fry_count= 12;
				sas_count = 9;
				sasTom_count =11;
				cupcake1_count = 12;
				cupcake2_count =9;
				custOrder1 = 9;
				custOrder2 = 12;
				custOrder3 = 22;
				levelItems_topping =new int[]{1,1,1};
                break;	
            
            case 36:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1576;
				if(istimeReset)
				{				
				level_time = 213;
				istimeReset=false;
				}
				
				levelTotal_customer = 41;
				total_order = 100;
				
				burger_count = 4;
				burgerLat_count = 8;
				burgerTom_count= 13;
				burgerTomLat_count= 7;
				drink_count = 9;
				fry_count= 11;
				sas_count = 9;
				sasTom_count =11;
				cupcake1_count = 12;
				cupcake2_count =16;
				custOrder1 = 5;
				custOrder2 = 13;
				custOrder3 = 23;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 37:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1611;
				if(istimeReset)
				{				
				level_time = 231;
				istimeReset=false;
				}
				
				levelTotal_customer = 43;
				total_order = 104;
				
				burger_count = 6;
				burgerLat_count = 8;
				burgerTom_count= 12;
				burgerTomLat_count= 8;
				drink_count = 11;
				fry_count= 10;
				sas_count = 10;
				sasTom_count =13;
				cupcake1_count = 12;
				cupcake2_count =14;
				custOrder1 = 6;
				custOrder2 = 13;
				custOrder3 = 24;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 38:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1675;
				if(istimeReset)
				{				
				level_time = 239;
				istimeReset=false;
				}
				
				levelTotal_customer = 43;
				total_order = 107;
				
				burger_count = 8;
				burgerLat_count = 9;
				burgerTom_count= 12;
				burgerTomLat_count= 9;
				drink_count = 11;
				fry_count= 11;
				sas_count = 8;
				sasTom_count =12;
				cupcake1_count = 14;
				cupcake2_count =13;
				custOrder1 = 4;
				custOrder2 = 14;
				custOrder3 = 25;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 39:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1748;
				if(istimeReset)
				{				
				level_time = 251;
				istimeReset=false;
				}
				
				levelTotal_customer = 44;
				total_order = 110;
				
				burger_count = 8;
				burgerLat_count = 15;
				burgerTom_count= 9;
				burgerTomLat_count= 9;
				drink_count = 11;
				fry_count= 15;
				sas_count = 7;
				sasTom_count =12;
				cupcake1_count = 11;
				cupcake2_count =13;
				custOrder1 = 4;
				custOrder2 = 14;
				custOrder3 = 26;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 40:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1720;
				if(istimeReset)
				{				
				level_time = 250;
				istimeReset=false;
				}
				
				levelTotal_customer = 44;
				total_order = 109;
				
				burger_count = 5;
				burgerLat_count = 9;
				burgerTom_count= 13;
				burgerTomLat_count= 9;
				drink_count = 12;
				fry_count= 18;
				sas_count = 6;
				sasTom_count =14;
				cupcake1_count = 13;
				cupcake2_count =10;
				custOrder1 = 5;
				custOrder2 = 13;
				custOrder3 = 26;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 41:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1884;
				if(istimeReset)
				{				
				level_time = 238;
				istimeReset=false;
				}
				
				levelTotal_customer = 48;
				total_order = 117;
				
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count= 16;
				burgerTomLat_count= 11;
				drink_count = 11;
				fry_count= 10;
				sas_count = 5;
				sasTom_count =14;
				cupcake1_count = 20;
				cupcake2_count =12;
				custOrder1 = 6;
				custOrder2 = 15;
				custOrder3 = 27;
				levelItems_topping =new int[]{1,1,1};
                break;
            
            case 42:
			levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
			leveltarget = 1880;
			if(istimeReset)
			{				
			level_time = 246;
			istimeReset=false;
			}
			
			levelTotal_customer = 47;
			total_order = 116;
			
			burger_count = 8;
			burgerLat_count = 13;
			burgerTom_count= 14;
			burgerTomLat_count= 11;
			drink_count = 12;
			fry_count= 8;
			sas_count = 8;
			sasTom_count =14;
			cupcake1_count = 13;
			cupcake2_count =15;
			custOrder1 = 6;
			custOrder2 = 13;
			custOrder3 = 28;
			levelItems_topping =new int[]{1,1,1};
                break;
		case 43:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1850;				
				if(istimeReset)
				{				
				level_time = 269;
				istimeReset=false;
				}				
				levelTotal_customer = 47;
				total_order = 117;
				
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count= 11;
				burgerTomLat_count= 13;
				drink_count = 12;
				fry_count= 12;
				sas_count = 11;
				sasTom_count =11;
				cupcake1_count = 15;
				cupcake2_count =14;
				custOrder1 = 6;
				custOrder2 = 12;
				custOrder3 = 29;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 44:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1894;
				if(istimeReset)
				{				
				level_time = 273;
				istimeReset=false;
				}				
				levelTotal_customer = 48;
				total_order = 120;
				
				burger_count = 6;
				burgerLat_count = 11;
				burgerTom_count= 15;
				burgerTomLat_count= 12;
				drink_count = 13;
				fry_count= 15;
				sas_count = 9;
				sasTom_count =10;
				cupcake1_count = 15;
				cupcake2_count =14;
				custOrder1 = 6;
				custOrder2 = 12;
				custOrder3 = 30;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 45:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1738;
				if(istimeReset)
				{				
				level_time = 241;
				istimeReset=false;
				}
				
				levelTotal_customer = 44;
				total_order = 106;
				
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count= 14;
				burgerTomLat_count= 12;
				drink_count = 14;
				fry_count= 9;
				sas_count = 7;
				sasTom_count =11;
				cupcake1_count = 10;
				cupcake2_count =11;
				custOrder1 = 7;
				custOrder2 = 12;
				custOrder3 = 25;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 46:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1716;
				if(istimeReset)
				{				
				level_time = 240;
				istimeReset=false;
				}
				levelTotal_customer = 43;
				total_order = 104;
				
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count= 12;
				burgerTomLat_count= 11;
				drink_count = 12;
				fry_count= 11;
				sas_count = 8;
				sasTom_count =12;
				cupcake1_count = 9;
				cupcake2_count =11;
				custOrder1 = 7;
				custOrder2 = 11;
				custOrder3 = 25;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 47:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1736;
				if(istimeReset)
				{				
				level_time = 234;
				istimeReset=false;
				}
				
				levelTotal_customer = 41;
				total_order = 101;
				
				burger_count = 6;
				burgerLat_count = 11;
				burgerTom_count= 15;
				burgerTomLat_count= 11;
				drink_count = 11;
				fry_count= 11;
				sas_count = 9;
				sasTom_count =12;
				cupcake1_count = 7;
				cupcake2_count =8;
				custOrder1 = 6;
				custOrder2 = 10;
				custOrder3 = 25;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 48:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1679;				
				if(istimeReset)
				{				
				level_time = 236;
				istimeReset=false;
				}				
				levelTotal_customer = 40;
				total_order = 100;
				
				burger_count = 5;
				burgerLat_count = 12;
				burgerTom_count= 14;
				burgerTomLat_count= 11;
				drink_count = 14;
				fry_count= 11;
				sas_count = 8;
				sasTom_count =11;
				cupcake1_count = 6;
				cupcake2_count =8;
				custOrder1 = 5;
				custOrder2 = 10;
				custOrder3 = 25;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 49:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1713;
				if(istimeReset)
				{				
				level_time = 241;
				istimeReset=false;
				}				
				levelTotal_customer = 41;
				total_order = 103;
				
				burger_count = 7;
				burgerLat_count = 11;
				burgerTom_count= 15;
				burgerTomLat_count= 12;
				drink_count = 13;
				fry_count= 11;
				sas_count = 7;
				sasTom_count =10;
				cupcake1_count = 8;
				cupcake2_count =9;
				custOrder1 = 4;
				custOrder2 = 12;
				// Setting the topping flags before custOrder3 here has no effect on the result,
				// because nothing reads these fields until the switch ends.
				levelItems_topping =new int[]{1,1,1};
				custOrder3 = 25;
                break;
		case 50:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1754;
				if(istimeReset)
				{				
				level_time = 257;
				istimeReset=false;
				}
				
				levelTotal_customer = 43;
				total_order = 107;
				
				burger_count = 8;
				burgerLat_count = 11;
				burgerTom_count= 13;
				burgerTomLat_count= 12;
				drink_count = 15;
				fry_count= 11;
				sas_count = 8;
				sasTom_count =12;
				cupcake1_count = 9;
				cupcake2_count =8;
				custOrder1 = 6;
				custOrder2 = 10;
				custOrder3 = 27;
				levelItems_topping =new int[]{1,1,1};
                break;
		case 51:
				levelItems = new int[] { 1, 1, 1, 1, 1, 1 };
				leveltarget = 1864;
				if(istimeReset)
				{				
				level_time = 275;
				istimeReset=false;
				}
				
				levelTotal_customer = 44;
				total_order = 113;
				
				burger_count = 8;
				burgerLat_count = 14;
				burgerTom_count= 14;
				burgerTomLat_count= 12;
				drink_count = 18;
				fry_count= 11;
				sas_count = 9;
				sasTom_count =12;
				cupcake1_count = 7;
				cupcake2_count =8;
				custOrder1 = 5;
				custOrder2 = 9;
				custOrder3 = 30;
				levelItems_topping =new int[]{1,1,1};
                break;            
        }

		// Both builders run only after the switch has written every count they read. The two lists
		// are independent of each other.
		addCustOrderNo();
        addItemsInList();
    }


	/// <summary>
	/// Returns the price of a finished dish, named by an exact, case-sensitive string, as the sum
	/// of its ingredients' tier prices. With every tier at the default 1, "burger+tikki+tomato"
	/// gives 6 + 6 + 5 = 17; with all three at tier 3 it gives 8 + 9 + 10 = 27. An unknown name
	/// returns 0.
	/// </summary>
	public int itemPricetoPay(string name)
	{
        // Starts at 0, so a name with no case returns 0 rather than failing.
        int totalPay = 0;
        switch (name)
        {
            // The two-part burger at tier 1 costs 6 + 6 = 12. The topping variants below add 5 for
            // each topping at tier 1.
            case "burger+tikki":				
				totalPay = totalPay + itemUpgradeCheck("burgerUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tikkiUpdateNo_first");
				break;

            case "burger+tikki+lattuce":
				totalPay = totalPay + itemUpgradeCheck("burgerUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tikkiUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("lattuceUpdateNo_first");
				break;

            case "burger+tikki+tomato":
				totalPay = totalPay + itemUpgradeCheck("burgerUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tikkiUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tomatoUpdateNo_first");
				break;

            case "burger+tikki+tomato+lattuce":
				totalPay = totalPay + itemUpgradeCheck("burgerUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tikkiUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("tomatoUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("lattuceUpdateNo_first");
				break;

            // Single-ingredient items cost the same as their one price; "fry" at tier 2 is 12.
            case "fry":
				totalPay = totalPay + itemUpgradeCheck("fryUpdateNo_first");
				break;

            case "drink":
				totalPay = totalPay + itemUpgradeCheck("drinkUpdateNo_first");
				break;

            // The sausage dish at tier 1 costs 6 + 6 = 12, and "sausage+sas+sauce" adds ketchup, 5
            // at tier 1.
            case "sausage+sas":
				totalPay = totalPay + itemUpgradeCheck("hotdogUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("sausageUpdateNo_first");
				break;

            case "sausage+sas+sauce":
				totalPay = totalPay + itemUpgradeCheck("hotdogUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("sausageUpdateNo_first");
				totalPay = totalPay + itemUpgradeCheck("ketchupUpdateNo_first");
				break;
            case "cupcake1":
				totalPay = totalPay + itemUpgradeCheck("cupcake1UpdateNo_first");
				break;
            case "cupcake2":
				totalPay = totalPay + itemUpgradeCheck("cupcake2UpdateNo_first");
				break;
              
        }

        // The returned price comes only from the stored tiers. Level data and the shown statics do
        // not change it.
        return totalPay;
	}
    /// <summary>
    /// Maps an ingredient's upgrade key to a price for its stored tier. A missing key reads as tier
    /// 1 because of the default passed to GetInt. A stored tier outside 1 to 3 matches no inner
    /// case and gives 0. checkItemsInitial caps only the UpgradeNo keys, not these UpdateNo keys.
    /// </summary>
    public int itemUpgradeCheck(string name)
    {
        // Stays 0 for an unknown key or an out-of-range tier, and that 0 flows into
        // itemPricetoPay's sum.
        int pay = 0;
        switch (name)
        {
            case "burgerUpdateNo_first":
                // Tier prices are 6, 7 and 8, each step adding 1.
                switch (PlayerPrefs.GetInt(name,1))
                {
                    case 1:
                        pay = 6;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 8;
                        break;

                }
                break;
            // Tier prices are 6, 7 and 9, so the last step adds 2 instead of 1.
            case "tikkiUpdateNo_first":
                switch (PlayerPrefs.GetInt(name,1))
                {
                    case 1:
                        pay = 6;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 9;
                        break;

                }
                break;
            // The lattuce and tomato tables match each other: 5, 7 and 10.
            case "lattuceUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 5;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 10;
                        break;

                }
                break;
            case "tomatoUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 5;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 10;
                        break;

                }
                break;
            // The fry and drink tables match each other: 10, 12 and 15, the highest prices in this
            // method.
            case "fryUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 10;
                        break;
                    case 2:
                        pay = 12;
                        break;
                    case 3:
                        pay = 15;
                        break;

                }
                break;
            case "drinkUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 10;
                        break;
                    case 2:
                        pay = 12;
                        break;
                    case 3:
                        pay = 15;
                        break;

                }
                break;
            // Same table as the bun key: 6, 7 and 8.
            case "hotdogUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                         pay = 6;
                        break;
                    case 2:
                         pay =7;
                        break;
                    case 3:
                        pay = 8;
                        break;

                }
                break;
            // Same table as the tikki key: 6, 7 and 9.
            case "sausageUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 6;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 9;
                        break;

                }
                break;
            // Same table as the other toppings: 5, 7 and 10.
            case "ketchupUpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 5;
                        break;
                    case 2:
                        pay = 7;
                        break;
                    case 3:
                        pay = 10;
                        break;

                }
                break;
            // The two cupcake keys share 6, 8 and 10, a step of 2 each tier.
            case "cupcake1UpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 6;
                        break;
                    case 2:
                        pay = 8;
                        break;
                    case 3:
                        pay = 10;
                        break;

                }
                break;
            case "cupcake2UpdateNo_first":
                switch (PlayerPrefs.GetInt(name, 1))
                {
                    case 1:
                        pay = 6;
                        break;
                    case 2:
                        pay = 8;
                        break;
                    case 3:
                        pay = 10;
                        break;

                }
                break;

        }
        // The price for one ingredient key. itemPricetoPay adds several of these together for
        // combined dishes.
        return pay;
    }

    



}
