/*
 * Drives the level-select screen. Start loads the unlock flags and star counts from PlayerPrefs,
 * saving defaults on first run, and starts checkLevelsStatus. That coroutine marks each of the 51
 * level buttons locked or unlocked, fills its stars, picks the panel to show and then animates
 * newly earned stars. Level buttons call levelBtnClick, which records the chosen level in the
 * static fields and opens PlayMode, so on return those fields tell checkLevelsStatus which stars
 * are new. count tracks the visible panel and drives the next and back buttons.
 */
using System.Collections;
using UnityEngine;

public class levelScreen_first : MonoBehaviour
{
    public UILabel total_coin;

    /// <summary>
    /// Unlock flag per level, indexed by level number minus one; it is static so it outlives scene
    /// loads, and Start replaces it wholesale with the saved array once one exists.
    /// </summary>
    public static bool[] unlockLevel_first = new bool[51];

    /// <summary>
    /// Stars earned per level, with the same indexing; each level button holds star1 to star3.
    /// </summary>
    public static int[] starLevel_first = new int[51];

    /// <summary>
    /// selectedLevel and lastOpenLevel are both set to the clicked level number by levelBtnClick;
    /// checkLevelsStatus animates only when selectedLevel is greater than lastOpenLevel.
    /// </summary>
    public static int selectedLevel;

    public static int lastOpenLevel;

    public GameObject levelscreensParent;

    /// <summary>
    /// Star count the clicked level had before it was played, so the stars above it count as new.
    /// </summary>
    public static int levelLastStar;

	public GameObject TextFlyZone;
	public GameObject Panel_Dialog;

	public GameObject[] allPanel;
	public GameObject nextBtn;
	public GameObject backBtn;
	/// <summary>
	/// Index of the visible panel: 1-based in Start and WaitForSec but 0-based in levelNextBackBtn.
	/// </summary>
	int count=1;


    /// <summary>
    /// Both scroll views are hidden first, then WaitForSec shows only "Scroll View" and store1
    /// after 0.1 s.
    /// </summary>
    private void OnEnable()
    {

		levelscreensParent.transform.Find("Scroll View").gameObject.SetActive(false);
		levelscreensParent.transform.Find("ScrollView2").gameObject.SetActive(false);

        total_coin.text = PlayerPrefs.GetInt("Total_Cash").ToString();

		Invoke("WaitForSec",0.1f);

    }
	void WaitForSec()
	{
		levelscreensParent.transform.Find("Scroll View").gameObject.SetActive(true);
		levelscreensParent.transform.Find("ScrollView2").gameObject.SetActive(false);

		count=1;
		levelscreensParent.transform.Find("store1").gameObject.SetActive(true);
		levelscreensParent.transform.Find("store2").gameObject.SetActive(false);
		
	}

    private void Start()
    {
        // open first
        unlockLevel_first[0] = true;
        // Level 1 is unlocked before the first-run save so the stored array starts with it open;
        // once a save exists, the loaded array replaces this one.
        if (!PlayerPrefs.HasKey("unlockLevel_first"))
        {
            PlayerPrefsX.SetBoolArray("unlockLevel_first", unlockLevel_first);
        }
        else
        {
            unlockLevel_first = PlayerPrefsX.GetBoolArray("unlockLevel_first");
        }
        if (!PlayerPrefs.HasKey("starLevel_first"))
        {
            PlayerPrefsX.SetIntArray("starLevel_first", starLevel_first);
        }
        else
        {
            starLevel_first = PlayerPrefsX.GetIntArray("starLevel_first");
        }

      // checkLevelsStatus runs synchronously up to its first yield, so the panel it picks is
      // already active when the loop below reads the panels.
      StartCoroutine("checkLevelsStatus");

		// count ends as the 1-based position of the last active panel; the button states are reset
		// on each pass, so only that final value counts: panel 1 hides back, panel 5 hides next.
		for(int i=0;i<allPanel.Length;i++)
		{
			if(allPanel[i].activeSelf)
			{
				count=i+1;
			}
			
			if(count==1)
			{
				backBtn.SetActive(false);	
			}
			else
			{
				backBtn.SetActive(true);	
			}

			if(count==5)
			{
				nextBtn.SetActive(false);	
			}
			else
			{
				nextBtn.SetActive(true);	
			}
		
			
		}

    }

    /// <summary>
    /// Sums the stars of the leading run of unlocked levels and returns at the first locked one;
    /// e.g. levels 1 to 3 open with 3, 2 and 0 stars and level 4 locked gives 5.
    /// </summary>
    public static int CheckStarsCondition()
    {
        int totalStars = 0;

        for (int i = 0; i < unlockLevel_first.Length; i++)
        {
            if (unlockLevel_first[i])
            {
                totalStars = totalStars + starLevel_first[i];
                Debug.Log("star: " + totalStars + "starLevel_first[i];" + starLevel_first[i]);
            }
            else
            {
                return totalStars;
            }
        }
        return totalStars;
    }
  
  	
    /// <summary>
    /// Makes two passes over the 51 buttons: the first sets lock state and stars at once, the
    /// second runs after the panel choice and reveals the new stars 0.1 s apart.
    /// </summary>
    IEnumerator checkLevelsStatus()
    {
        int totalOpenLevel = 0;

        for (int j = 0; j < 51; j++)
        {
            if (unlockLevel_first[j])
            {
                totalOpenLevel++;
            }
        }

        for (int i = 0; i < 51; i++)
        {
            GameObject tempLevel = null;

            // Twelve levels per panel: indexes 0–11 go to Panel_1, 12–23 to Panel_2, 24–35 to
            // Panel_3, 36–47 to Panel_4 (24–35 are taken by the branch before) and 48–50 to
            // Panel_5; each button is named by its level number.
            if (i <= 11)
            {
                tempLevel = transform.Find("levels/Scroll View/Panel_1/" + (i + 1)).gameObject;
                 Debug.Log("tempLevel" + tempLevel);
            }
            else if (i > 11 && i <= 23)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_2/" + (i + 1)).gameObject;

            }
            else if (i > 23 && i <= 35)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_3/" + (i + 1)).gameObject;

            }
            else if (i > 23 && i <= 47)
            {
                tempLevel = transform.Find("levels/Scroll View/Panel_4/" + (i + 1)).gameObject;

            }
            else if (i > 47 && i <= 50)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_5/" + (i + 1)).gameObject;
            }

            if (unlockLevel_first[i])
            {
                tempLevel.transform.Find("lock").gameObject.SetActive(false);
                tempLevel.transform.Find("unlock").gameObject.SetActive(true);

                tempLevel.transform.Find("unlock/level_no").GetComponent<UILabel>().text = "" + (i + 1);

                for (int j = 1; j <= starLevel_first[i]; j++)
                {
                    // For the level just played (index lastOpenLevel - 1), when it now has more
                    // stars than levelLastStar, only the old stars are filled and the new ones
                    // cleared so the second pass can animate them; e.g. 1 star before and 3 now
                    // leaves star1 filled and star2 and star3 empty.
                    if (i == (lastOpenLevel - 1) && selectedLevel > lastOpenLevel && starLevel_first[lastOpenLevel - 1] > levelLastStar)
                    {
                        for (int k = levelLastStar + 1; k <= starLevel_first[lastOpenLevel - 1]; k++)
                        {
                            Debug.Log("kk :" + k);
                            tempLevel.transform.Find("unlock/star" + k).transform.Find("fill").gameObject.SetActive(false);
                        }
                        for (int k = 1; k <= levelLastStar; k++)
                        {
                            Debug.Log("kk :" + k);
                            tempLevel.transform.Find("unlock/star" + k).transform.Find("fill").gameObject.SetActive(true);
                        }
                    }
                    else
                    {

                        tempLevel.transform.Find("unlock/star" + j).transform.Find("fill").gameObject.SetActive(true);
                    }

                }

                // The level after the one just played has its star slots hidden here and revealed
                // one by one in the second pass, provided no level beyond it is already open.
                if (totalOpenLevel - 1 <= lastOpenLevel && i == lastOpenLevel && selectedLevel > lastOpenLevel)
                {
                    for (int k = 1; k <= 3; k++)
                    {
                        Debug.Log("k222k :" + k);
                         tempLevel.transform.Find("unlock/star" + k).gameObject.SetActive(false);
                    }

                }
            }
            else
            {
                tempLevel.transform.Find("lock").gameObject.SetActive(true);
                tempLevel.transform.Find("unlock").gameObject.SetActive(false);
            }
        }

		// lastOpenLevel is a level number, so used as a 0-based index it points at the following
		// level; e.g. 12 selects panel index 1, which holds levels 13–24.
		if (lastOpenLevel <= 11)
		{
			for (int i = 0; i < allPanel.Length; i++) 
			{
				if(i==0)
					allPanel [i].SetActive (true);
				else
					allPanel [i].SetActive (false);
			}
			backBtn.SetActive (false);
		}
		else if (lastOpenLevel > 11 && lastOpenLevel <= 23)
		{
			for (int i = 0; i < allPanel.Length; i++) 
			{
				if(i==1)
					allPanel [i].SetActive (true);
				else
					allPanel [i].SetActive (false);
			}

		}
		else if (lastOpenLevel > 23 && lastOpenLevel <= 35)
		{
			for (int i = 0; i < allPanel.Length; i++) 
			{
				if(i==2)
					allPanel [i].SetActive (true);
				else
					allPanel [i].SetActive (false);
			}

		}
		else if (lastOpenLevel > 23 && lastOpenLevel <= 47)
		{
			for (int i = 0; i < allPanel.Length; i++) 
			{
				if(i==3)
					allPanel [i].SetActive (true);
				else
					allPanel [i].SetActive (false);
			}
		}
		else if (lastOpenLevel > 47 && lastOpenLevel <= 51)
		{
			for (int i = 0; i < allPanel.Length; i++) 
			{
				if(i==4)
					allPanel [i].SetActive (true);
				else
					allPanel [i].SetActive (false);
			}
			nextBtn.SetActive (false);
		}
 
        for (int i = 0; i < 51; i++)
        {
            GameObject tempLevel = null;
            
            if (i <= 11)
            {
                tempLevel = transform.Find("levels/Scroll View/Panel_1/" + (i + 1)).gameObject;
            }
            else if (i > 11 && i <= 23)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_2/" + (i + 1)).gameObject;
            }
            else if (i > 23 && i <= 35)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_3/" + (i + 1)).gameObject;
            }
            else if (i > 23 && i <= 47)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_4/" + (i + 1)).gameObject;
            }
            else if (i > 47 && i <= 50)
            {
				tempLevel = transform.Find("levels/Scroll View/Panel_5/" + (i + 1)).gameObject;
            }
           
            if (unlockLevel_first[i])
            {
	                for (int j = 1; j <= starLevel_first[i]; j++)
	                {
	                    // Fills each new star of the just-played level 0.1 s apart, matching what
	                    // the first pass cleared.
	                    if (i == (lastOpenLevel - 1) && selectedLevel > lastOpenLevel && starLevel_first[lastOpenLevel - 1] > levelLastStar)
	                    {
	                        for (int k = levelLastStar + 1; k <= starLevel_first[lastOpenLevel - 1]; k++)
	                        {
	                            yield return new WaitForSeconds(0.1f);
	                            tempLevel.transform.Find("unlock/star" + k).transform.Find("fill").gameObject.SetActive(true);
	                        }
	                    }
	                }
	
	
	                // Shows the three star slots of the following level 0.1 s apart.
	                if (totalOpenLevel - 1 <= lastOpenLevel && i == lastOpenLevel && selectedLevel > lastOpenLevel)
	                {
	                    for (int k = 1; k <= 3; k++)
	                    {
	                        yield return new WaitForSeconds(0.1f);
	                        tempLevel.transform.Find("unlock/star" + k).gameObject.SetActive(true);
	                    }
	                }
	                
              
            }


        }
 		
		// Turning the levels object off and on again reruns OnDisable and OnEnable on its children
		// after the changes above.
		transform.Find("levels").gameObject.SetActive(false);
		transform.Find("levels").gameObject.SetActive(true);
    }




    private void levelBtnClick(GameObject gg)
    {
       
        // gg.name is the level number, so int.Parse throws for a button with any other name.
        int clickedLevel = int.Parse(gg.name);
        if (unlockLevel_first[clickedLevel - 1])
        {
            

            SoundManager.Static.ButtonSoundPlay();

            // Stored before play so checkLevelsStatus can later tell which stars the play added.
            levelLastStar = starLevel_first[clickedLevel - 1];
            lastOpenLevel = clickedLevel;
            selectedLevel = clickedLevel;

            // With an Engine object present, its loading screen is shown and set to load PlayMode;
            // without one the scene loads at once.
            if(GameObject.Find("Engine")!=null)
            {
                GameObject.Find("Engine").GetComponent<Engine>().loadingScr.SetActive(true);
				GameObject.Find("Engine").GetComponent<Engine>().loadingScr.transform.Find("barbase").GetComponent<loadingScreenHandling>().nextLevel = "PlayMode";
            }
            else
            {
                Application.LoadLevel("PlayMode");
            }

        }
        else
        {
            
            // Locked level: a popup is created under Panel_Dialog, reset to unit scale after
            // reparenting, and a lock sound plays.
            GameObject flyzone = Instantiate(TextFlyZone, new Vector3(0, -1250, 0), Quaternion.identity)as GameObject;
            flyzone.transform.parent = Panel_Dialog.transform;
            flyzone.transform.localScale = Vector3.one;
            flyzone.GetComponent<PopupAchievement>().ShowPopup("Complete Previous Level", 0.5f, 0.5f);
            SoundManager.Static.LockFoodSoundPlay();
        }
    }
	/// <summary>
	/// Takes the 0-based index of the last active panel, steps it within 0 to 4, shows only that
	/// panel and sets both buttons to match.
	/// </summary>
	void levelNextBackBtn(GameObject gg)
	{
		SoundManager.Static.ButtonSoundPlay();

		for(int i=0;i<allPanel.Length;i++)
		{
			if(allPanel[i].activeSelf)
			{
				count=i;
			}
				
		}
		if(gg.name == "nextBtn")
		{
			if(count<4)
				++count;

			if(count==4)
				gg.SetActive(false);
		}
		else if(gg.name == "backBtn")
		{
			if(count>0)
				--count;
			if(count==0)
				gg.SetActive(false);
		}

		for(int i=0;i<allPanel.Length;i++)
		{
			if(i == count)
				allPanel  [i].SetActive (true);
			else
				allPanel  [i].SetActive (false);
		}

		if(count==0)
		{
			backBtn.SetActive(false);	
		}
		else
		{
			backBtn.SetActive(true);	
		}

		if(count==4)
		{
			nextBtn.SetActive(false);
		}
		else
		{
			nextBtn.SetActive(true);
		}

			gg.GetComponent<Animation>().Play("btnClick");
	}

	/// <summary>
	/// The closing animation plays first; false_me disables the screen 0.5 s later and hides the
	/// banner ad.
	/// </summary>
	void levelScreenCancel(GameObject gg)
    {

        SoundManager.Static.ButtonSoundPlay();
		
		levelscreensParent.GetComponent<Animation>().Play("prompt_go");
		Invoke("false_me",0.5f);
		
		gg.GetComponent<Animation>().Play("btnClick");
    }
	void false_me()
	{
		this.gameObject.SetActive(false);
		
	Billing_New.bannerhideAds();
	}
}
