/*
 * Runs one play session's HUD and flow from the static values in DataEntry. Start either opens the
 * tutorial with time running or shows the target panel with time frozen, and startLevel then
 * starts a once-a-second countdown. The level ends when the countdown reaches zero with no
 * customer or cash on screen, or when checkForLevelOver is called directly. That call fills the
 * result panel and adds the tip to the saved Total_Cash. On success, levelcomplete_anim saves the
 * unlock and stars, counts the labels up and grants any item tied to the next level. The static
 * isStopEverything flag is shared by the countdown, pause, resume and level-end code.
 */
using System;

using UnityEngine;
using System.Collections;
  using Prime31;

public class GameUIHandling : MonoBehaviour
{
	/// <summary>
	/// While true, levelTimer skips its countdown. It is set by the target panel, pause and level
	/// end, and cleared by startLevel, resume and tutorial step 2.
	/// </summary>
	public static bool isStopEverything;
	/// <summary>
	/// Static; Start resets it to false and levelTimer sets it to true when level_time reaches
	/// zero.
	/// </summary>
	public static bool isTimeOver;
	public UILabel target_lbl;
	public UILabel currentTarget_lbl;
	public UILabel currentTime_lbl;
	public UILabel customer_lbl;
	

	public GameObject levelOver_panel;
	public GameObject paused_panel;
	public GameObject target_panel;
	public GameObject blackscreen;
	public GameObject tutorialPanel;
	public GameObject InAppPanel;
	public GameObject blackscreen2;
	public DataEntry DE;
	public GameObject coin_icon;
	public GameObject time_icon;
	/// <summary>
	/// Minutes and seconds split from DataEntry.level_time by levelTimer; mint_s and sec_s hold
	/// their two-digit strings.
	/// </summary>
	int mint, sec;
	string mint_s;
	string sec_s;
	int onlineLevelCompleteCondition;
	/// <summary>
	/// Guards Customer2_tut so that callAfterwait is scheduled at most once per component instance.
	/// </summary>
	bool once;
	/// <summary>
	/// Holds the last login answer that submit_score got from the Android activity.
	/// </summary>
	bool is_login = false;
	
	void Start ()
	{
		isTimeOver = false;
		SoundManager.Static.PauseSound = false;
		DataEntry.leveltip = 0;
		GameUIHandling.isStopEverything = false;
		currentTarget_lbl.text = "0";
		target_lbl.text = DataEntry.leveltarget.ToString ();
		// Formats level_time seconds as mm:ss; for example, 125 gives 02:05.
		currentTime_lbl.text = (DataEntry.level_time / 60).ToString ("00") + ":" + (DataEntry.level_time % 60).ToString ("00");
		customer_lbl.text = DataEntry.levelTotal_customer.ToString ();
		blackscreen.SetActive (false);
		levelOver_panel.SetActive (false);
		paused_panel.SetActive (false);
		target_panel.SetActive (false);
		InAppPanel.SetActive (false);

		// The tutorial branch forces offline mode, keeps time running and turns off the hotdog
		// table, tikkiRaw and sasRaw colliders (tutorialHandle turns the table back on at step
		// 11). It shows tut1, hides the banner and returns before the target panel and the time
		// freeze.
		if (PlayerPrefsX.GetBool ("isTuotialActive")) {
			
			
			GamePlayHandling.isOfflineMode = true;
			Time.timeScale = 1f;
			blackscreen.SetActive (true);
			blackscreen2.SetActive (false);
			target_panel.SetActive (false);
			DE.hotdog_table.GetComponent<BoxCollider> ().enabled = false;
			DE.tikkiRaw.GetComponent<BoxCollider> ().enabled = false;
			DE.sasRaw.GetComponent<BoxCollider> ().enabled = false;
			
			tutorialPanel.SetActive (true);
			tutorialPanel.transform.Find ("tut1").gameObject.SetActive (true);
			Billing_New.bannerhideAds ();
			return;
		} else
			Billing_New.bannerShowAds ();

		// In the normal branch, the target panel shows the customers, the time in seconds, the
		// coin target and the level number.
		target_panel.SetActive (true);
		blackscreen2.SetActive (true);
		blackscreen.SetActive (true);
		target_panel.transform.Find ("prompt/customer_lbl").GetComponent<UILabel> ().text = DataEntry.levelTotal_customer.ToString ();
		target_panel.transform.Find ("prompt/time_lbl").GetComponent<UILabel> ().text = DataEntry.level_time.ToString () + "s";
		target_panel.transform.Find ("prompt/coin_lbl").GetComponent<UILabel> ().text = DataEntry.leveltarget.ToString ();
		target_panel.transform.Find ("prompt/level_no").GetComponent<UILabel> ().text = "Level " + levelScreen_first.selectedLevel.ToString ();
		
		// Both the static flag and timeScale 0 freeze play until startLevel clears them.
		GameUIHandling.isStopEverything = true;
		Time.timeScale = 0f;
		// GameObject.Find only finds active objects, so a LoadingScreen that is already hidden is
		// left alone.
		if (GameObject.Find ("LoadingScreen") != null) {
			GameObject.Find ("LoadingScreen").gameObject.SetActive (false);
		}
		tutorialPanel.SetActive (false);
	}

	/// <summary>
	/// Target panel start handler. It restores time and the flag, plays the prompt's Close
	/// animation and hides the panel 0.5 s later through false_me. It then runs levelTimer at once
	/// and every second after.
	/// </summary>
	public void startLevel ()
	{
		SoundManager.Static.ButtonSoundPlay ();
		Time.timeScale = 1f;
		blackscreen.SetActive (false);
		blackscreen2.SetActive (false);
		GameUIHandling.isStopEverything = false;
		target_panel.transform.Find ("prompt").GetComponent<Animator> ().Play ("Close");
	
		InvokeRepeating ("levelTimer", 0, 1);
		StartCoroutine (false_me (target_panel));
		SoundManager.Static.LevelStartSoundPlay ();
	}

	public void resetCurrentTargetLabel ()
	{
		currentTarget_lbl.text = DataEntry.levelcurrent_earning.ToString ();
	}

	/// <summary>
	/// Shows the customers served so far as the total minus those remaining; for example, 10 total
	/// with 3 remaining shows 7.
	/// </summary>
	public void resetCustomerLabel (int remainingCustomer)
	{
		customer_lbl.text = (DataEntry.levelTotal_customer - remainingCustomer).ToString ();
	}

	/// <summary>
	/// Each call takes one second off the shared level_time and redraws the label, unless play is
	/// stopped. In the last ten seconds it replays the clock animation. At zero it stops itself.
	/// </summary>
	void levelTimer ()
	{  
		
		if (!GameUIHandling.isStopEverything) {
			DataEntry.level_time--; 

			mint = DataEntry.level_time / 60;
			sec = DataEntry.level_time % 60;
			// Pads each part to two digits; for example, level_time 65 gives 01:05.
			if (mint < 10) {
				mint_s = "0" + mint.ToString ();
			} else {
				mint_s = mint.ToString ();
			}
			if (sec < 10) {
				sec_s = "0" + sec.ToString ();
			} else {
				sec_s = sec.ToString ();
			}
			currentTime_lbl.text = mint_s + ":" + sec_s;
			// At exactly 10 the animation and the TimerRemainingSound music both start; from 9
			// down to 1 only the animation replays.
			if (DataEntry.level_time == 10) {
				time_icon.GetComponent<Animation> ().Play ("clock");
				SoundManager.DPlayMusicInstance("TimerRemainingSound",true,false,1,0);
			}
			else
			if (DataEntry.level_time > 0 && DataEntry.level_time < 10) {
				time_icon.GetComponent<Animation> ().Play ("clock");
			}

			// At zero the warning sound stops, isTimeOver is set and the repeat is cancelled. The
			// level ends here only when no customer or cash is still on screen; otherwise this
			// method does not end it.
			if (DataEntry.level_time <= 0) {
				SoundManager.StopMusic("TimerRemainingSound");

				isTimeOver = true;
				CancelInvoke ("levelTimer");
				CustomerGenration CG = GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration> ();
				if (!CG.isCustomerOnScreen () && !CG.isCashOnScreen ())
					checkForLevelOver (0);
			}
		}
	}

	/// <summary>
	/// Counts a label up toward final_amount every 0.1 s. The step is 1000 or 100 while the
	/// remaining gap is at least that size, 10 while it is at least 20, and 1 otherwise.
	/// </summary>
	IEnumerator label_increment (int final_amount, UILabel uil)
	{
		for (int i = 0; i <= final_amount; i++) {
			if ((final_amount - i) >= 1000) {
				i += 1000;
			} else if ((final_amount - i) >= 100) {
				i += 100;
			} else if ((final_amount - i) >= 20) {
				i += 10;
			} else {
				i++;
			}
			yield return new WaitForSeconds (0.1f);
			uil.text = i.ToString ();
			i++;
		}
	}

	/// <summary>
	/// Started by checkForLevelOver on success. It clears the tutorial flag, hides every label and
	/// button on prompt_offline, and saves the next-level unlock and star rating through
	/// PlayerPrefsX. It then reveals the stars and counts up the earn, customer and tip labels,
	/// reading the values checkForLevelOver wrote, before showing the buttons.
	/// </summary>
	IEnumerator levelcomplete_anim ()
	{
		PlayerPrefsX.SetBool ("isTuotialActive", false);
		levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/total_earnings_lbl").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/current_balance_lbl").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/tip_lbl").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/lbls/earn_now").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/lbls/total_earnings").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/lbls/customer_served").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/lbls/current_balance").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/lbls/tip").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/home_btn").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/next_btn").gameObject.SetActive (false);
		levelOver_panel.transform.Find ("prompt_offline/reload_btn").gameObject.SetActive (false);
		
		// selectedLevel is 1-based, so index selectedLevel is the next level's slot; finishing
		// level 3 sets index 3. The bound check skips this for the last level.
		if (levelScreen_first.selectedLevel < levelScreen_first.unlockLevel_first.Length)
			levelScreen_first.unlockLevel_first [levelScreen_first.selectedLevel] = true;
		PlayerPrefsX.SetBoolArray ("unlockLevel_first", levelScreen_first.unlockLevel_first);

		// One star for reaching the target, two at 130% of it and three at 150%; for example,
		// target 200 needs 260 and 300.
		levelScreen_first.starLevel_first [levelScreen_first.selectedLevel - 1] = 1;
		
		if (DataEntry.levelcurrent_earning >= (DataEntry.leveltarget + DataEntry.leveltarget * 0.30f)) {
			levelScreen_first.starLevel_first [levelScreen_first.selectedLevel - 1] = 2;
		}
		if (DataEntry.levelcurrent_earning >= (DataEntry.leveltarget + DataEntry.leveltarget * 0.50f)) {
			levelScreen_first.starLevel_first [levelScreen_first.selectedLevel - 1] = 3;
		}

		PlayerPrefsX.SetIntArray ("starLevel_first", levelScreen_first.starLevel_first);
		
		yield return new WaitForSeconds (0.1f);
		int final_amount;
		// Fills star1 up to starN, 0.1 s apart, where N is the star count just saved, playing a
		// sound per star index.
		for (int i = 1; i <= levelScreen_first.starLevel_first [levelScreen_first.selectedLevel - 1]; i++) {
			
			yield return new WaitForSeconds (0.1f);
			levelOver_panel.transform.Find ("prompt_offline/star" + i.ToString () + "/fill").gameObject.SetActive (true);
			SoundManager.Static.StarSoundPlay (i - 1);
		}
		yield return new WaitForSeconds (0.1f);
		
		levelOver_panel.transform.Find ("prompt_offline/lbls/earn_now").gameObject.SetActive (true);
		levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").gameObject.SetActive (true);
		// Reads back the number checkForLevelOver wrote into this label; int.Parse throws if the
		// text is not an integer.
		final_amount = int.Parse (levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").GetComponent<UILabel> ().text);
		// Each pass adds a step chosen by the remaining gap, shows it, then adds two more through
		// the inner and loop increments. For example, 25 shows 10, 22 and 25.
		for (int i = 0; i <= final_amount; i++) {
			if ((final_amount - i) >= 1000) {
				i += 1000;
			} else if ((final_amount - i) >= 100) {
				i += 100;
			} else if ((final_amount - i) >= 10) {
				i += 10;
			} else {
				i++;
			}
			yield return new WaitForSeconds (0.041f);
			levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").GetComponent<UILabel> ().text = i.ToString ();
			i++;
		}
		// Sets the exact value, because the stepped count can stop short; for example, 5 shows 1
		// and then 4.
		levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").GetComponent<UILabel> ().text = DataEntry.levelcurrent_earning.ToString ();
		
		levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").gameObject.SetActive (true);
		levelOver_panel.transform.Find ("prompt_offline/lbls/customer_served").gameObject.SetActive (true);
		final_amount = int.Parse (levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").GetComponent<UILabel> ().text);
		for (int i = 0; i <= final_amount; i++) {
			if ((final_amount - i) >= 1000) {
				i += 1000;
			} else if ((final_amount - i) >= 100) {
				i += 100;
			} else if ((final_amount - i) >= 10) {
				i += 10;
			} else {
				i++;
			}
			yield return new WaitForSeconds (0.04f);
			levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").GetComponent<UILabel> ().text = i.ToString ();
			i++;
		}
		// Same step-and-overwrite pattern for customers served, then for the tip.
		levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").GetComponent<UILabel> ().text = DataEntry.serverdCustomer.ToString ();
		levelOver_panel.transform.Find ("prompt_offline/tip_lbl").gameObject.SetActive (true);
		levelOver_panel.transform.Find ("prompt_offline/lbls/tip").gameObject.SetActive (true);
		final_amount = int.Parse (levelOver_panel.transform.Find ("prompt_offline/tip_lbl").GetComponent<UILabel> ().text);
		for (int i = 0; i <= final_amount; i++) {
			if ((final_amount - i) >= 1000) {
				i += 1000;
			} else if ((final_amount - i) >= 100) {
				i += 100;
			} else if ((final_amount - i) >= 10) {
				i += 10;
			} else {
				i++;
			}
			yield return new WaitForSeconds (0.041f);
			levelOver_panel.transform.Find ("prompt_offline/tip_lbl").GetComponent<UILabel> ().text = i.ToString ();
			i++;
			
		}
		levelOver_panel.transform.Find ("prompt_offline/tip_lbl").GetComponent<UILabel> ().text = DataEntry.leveltip.ToString ();

		// Grants the next level's item before the buttons appear, so its open_item popup sits on
		// this panel.
		CompleteCommonMethod ();
		yield return new WaitForSeconds (0.01f);
		levelOver_panel.transform.Find ("prompt_offline/home_btn").gameObject.SetActive (true);
		yield return new WaitForSeconds (0.01f);
		levelOver_panel.transform.Find ("prompt_offline/next_btn").gameObject.SetActive (true);
		yield return new WaitForSeconds (0.01f);
		levelOver_panel.transform.Find ("prompt_offline/reload_btn").gameObject.SetActive (true);
		// Incremented once per completed level, after the buttons are shown.
		Billing_New.showFullAddCounter++;
	}


	/// <summary>
	/// Ends the level. FailedIndex 0 picks the time-out failure sound and any other value picks the
	/// general one. It stops play and the warning sound, hides runTimeData and opens the level-over
	/// panel. In offline mode it then fills the result labels and branches on whether the target
	/// was reached.
	/// </summary>
	public void checkForLevelOver (int FailedIndex)
	{
		GameUIHandling.isStopEverything = true;
		SoundManager.StopMusic("TimerRemainingSound");
		GameObject rd = GameObject.Find ("runTimeData");
		if (rd != null) {
			rd.SetActive (false);
		}

		onlineLevelCompleteCondition = 0;
		GameUIHandling.isStopEverything = true;
		blackscreen.SetActive (true);
		levelOver_panel.SetActive (true);
		if (GamePlayHandling.isOfflineMode) {
			levelOver_panel.transform.Find ("prompt_offline").gameObject.SetActive (true);
			levelOver_panel.transform.Find ("prompt_offline/level_no").GetComponent<UILabel> ().text = "Level " + levelScreen_first.selectedLevel.ToString ();
			levelOver_panel.transform.Find ("prompt_offline/earn_now_lbl").GetComponent<UILabel> ().text = (DataEntry.levelcurrent_earning).ToString ();
			levelOver_panel.transform.Find ("prompt_offline/total_earnings_lbl").GetComponent<UILabel> ().text = (DataEntry.levelcurrent_earning + DataEntry.leveltip).ToString ();
			levelOver_panel.transform.Find ("prompt_offline/tip_lbl").GetComponent<UILabel> ().text = (DataEntry.leveltip).ToString ();
			levelOver_panel.transform.Find ("prompt_offline/customer_served_lbl").GetComponent<UILabel> ().text = (DataEntry.serverdCustomer).ToString ();
			// Only the tip is added to Total_Cash here, and the balance label reads the updated
			// sum; for example, saved 500 plus tip 30 shows 530.
			PlayerPrefs.SetInt ("Total_Cash",PlayerPrefs.GetInt("Total_Cash")+DataEntry.leveltip);
			levelOver_panel.transform.Find ("prompt_offline/current_balance_lbl").GetComponent<UILabel> ().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			PlayerPrefsX.SetBool ("isTuotialActive", false);
			levelOver_panel.transform.Find ("prompt_offline/level_failed").gameObject.SetActive (false);
			// Success compares earnings alone with the target, tip excluded; for example, target
			// 200 with 190 earned and 20 tip still fails.
			if (DataEntry.levelcurrent_earning >= DataEntry.leveltarget) {
				
				SoundManager.Static.LevelCompleteSoundPlay ();
				
				StartCoroutine ("levelcomplete_anim");
				// highestScore accumulates: each completed level adds its earnings to the saved
				// total, and that total is what gets submitted.
				PlayerPrefs.SetInt("highestScore",(PlayerPrefs.GetInt("highestScore")+DataEntry.levelcurrent_earning));
				submit_score(PlayerPrefs.GetInt ("highestScore"));

				
			} else {
				
				
				
				if (FailedIndex == 0) {
					
				
					SoundManager.Static.LevelFailedTimeOutSoundPlay ();
				} else {
					
					SoundManager.Static.LevelFailedSoundPlay ();
				}
				
				// On failure, the stars, the completed banner and the next button are hidden and
				// level_failed is shown. It returns without saving an unlock or stars.
				for (int i = 1; i <= 3; i++) {
					levelOver_panel.transform.Find ("prompt_offline/star" + i.ToString ()).gameObject.SetActive (false);
					
				}
				levelOver_panel.transform.Find ("prompt_offline/lvl_cmp").gameObject.SetActive (false);
				
				levelOver_panel.transform.Find ("prompt_offline/next_btn").gameObject.SetActive (false);
				levelOver_panel.transform.Find ("prompt_offline/level_failed").gameObject.SetActive (true);
				return;
			}
			
			
			return;
		}

	

	}

	/// <summary>
	/// Restores PauseSound and timeScale before loading home, because pause_btn leaves time at 0.
	/// </summary>
	void home_btn ()
	{
		SoundManager.Static.PauseSound = false;
		SoundManager.Static.ButtonSoundPlay ();
		Time.timeScale = 1f;
		
		Application.LoadLevel ("home");
	}
	
	/// <summary>
	/// Freezes time and the countdown, sets PauseSound, fills the paused panel with the target and
	/// current earnings, and pauses the warning sound. resume_btn reverses each of these steps.
	/// </summary>
	void pause_btn ()
	{

		SoundManager.Static.ButtonSoundPlay ();
		SoundManager.Static.PauseSound = true;
		paused_panel.SetActive (true);
		Time.timeScale = 0f;
		GameUIHandling.isStopEverything = true;
		paused_panel.transform.Find ("prompt/target_lbl").GetComponent<UILabel> ().text = DataEntry.leveltarget.ToString ();
		paused_panel.transform.Find ("prompt/score_lbl").GetComponent<UILabel> ().text = DataEntry.levelcurrent_earning.ToString ();
		
		SoundManager.PauseMusic("TimerRemainingSound");
		
	}

	void resume_btn ()
	{
		SoundManager.Static.ButtonSoundPlay ();
		SoundManager.Static.PauseSound = false;

		Time.timeScale = 1f;
		GameUIHandling.isStopEverything = false;
		paused_panel.transform.Find ("prompt").GetComponent<Animator> ().Play ("Close");
		StartCoroutine (false_me (paused_panel));
		SoundManager.ResumeMusic("TimerRemainingSound");
	}

	/// <summary>
	/// Hides the object after 0.5 s so its Close animation can play. WaitForSeconds runs on scaled
	/// time, so each caller sets timeScale to 1 first.
	/// </summary>
	IEnumerator false_me (GameObject gg)
	{
		yield return new WaitForSeconds (0.5f);
		gg.SetActive (false);
	}

	/// <summary>
	/// Reloads PlayMode; the new scene's Start sets timeScale itself in both of its branches.
	/// </summary>
	void restart_btn ()
	{
		SoundManager.Static.PauseSound = false;
		SoundManager.Static.ButtonSoundPlay ();
		Application.LoadLevel ("PlayMode");

	}


	/// <summary>
	/// Grants an item when the next level (selectedLevel + 1) is 3, 7, 10, 16, 22, 25 or 30. Each
	/// case sets an UpdateNo flag so it runs once, appends a #key to newItemString if it is absent,
	/// and sets the item key to 1 if it is 0. Afterwards the open_item popup for that level is
	/// shown once, remembered by itemOpen_ plus the level.
	/// </summary>
	void CompleteCommonMethod ()
	{
		// For example, finishing level 2 gives 3, which grants the tomato item.
		switch (levelScreen_first.selectedLevel + 1) {
		
		case 3:
			
			if (PlayerPrefs.GetInt ("tomatoUpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("tomatoUpdateNo_first", 1);
				// The Contains check keeps newItemString free of duplicate # separated keys.
				if (!PlayerPrefs.GetString ("newItemString").Contains ("isTomatoBought")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#isTomatoBought");
				}
				
				if (PlayerPrefs.GetInt ("isTomatoBought") == 0) {
					PlayerPrefs.SetInt ("isTomatoBought", 1);
				}
			}
			break;
		// Levels 7 and 16 set a first flag with no other effect here, and use a second flag to
		// grant the machine count.
		case 7:
			
			if (PlayerPrefs.GetInt ("fryUpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("fryUpdateNo_first", 1);
				
				
				
			}
			if (PlayerPrefs.GetInt ("fryMachineUpgradeNo_first") == 0) {
				PlayerPrefs.SetInt ("fryMachineUpgradeNo_first", 1);
				if (!PlayerPrefs.GetString ("newItemString").Contains ("FryCount_first")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#FryCount_first");
				}
				
				if (PlayerPrefs.GetInt ("FryCount_first") == 0) {
					PlayerPrefs.SetInt ("FryCount_first", 1);
				}
				
			}
			
			
			break;
		case 10:
			
			if (PlayerPrefs.GetInt ("cupcake1UpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("cupcake1UpdateNo_first", 1);
				
				
				if (!PlayerPrefs.GetString ("newItemString").Contains ("isCupcake1Bought")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#isCupcake1Bought");
				}
				
				if (PlayerPrefs.GetInt ("isCupcake1Bought") == 0) {
					PlayerPrefs.SetInt ("isCupcake1Bought", 1);
				}
				
			}
			break;
		case 16:
			if (PlayerPrefs.GetInt ("drinkUpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("drinkUpdateNo_first", 1);
				
			
			}
			if (PlayerPrefs.GetInt ("drinkMachineUpgradeNo_first") == 0) {
				PlayerPrefs.SetInt ("drinkMachineUpgradeNo_first", 1);
				if (!PlayerPrefs.GetString ("newItemString").Contains ("DrinkMachineCount_first")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#DrinkMachineCount_first");
				}
				
				if (PlayerPrefs.GetInt ("DrinkMachineCount_first") == 0) {
					PlayerPrefs.SetInt ("DrinkMachineCount_first", 1);
				}
			}
			break;

		case 22:
			if (PlayerPrefs.GetInt ("ketchupUpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("ketchupUpdateNo_first", 1);
				if (!PlayerPrefs.GetString ("newItemString").Contains ("isSauceBought")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#isSauceBought");
				}
				
				if (PlayerPrefs.GetInt ("isSauceBought") == 0) {
					PlayerPrefs.SetInt ("isSauceBought", 1);
				}
			}
			break;

		case 25:
			if (PlayerPrefs.GetInt ("cupcake2UpdateNo_first") == 0) {
				PlayerPrefs.SetInt ("cupcake2UpdateNo_first", 1);
				
				
				if (!PlayerPrefs.GetString ("newItemString").Contains ("isCupcake2Bought")) {
					PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#isCupcake2Bought");
				}
				
				if (PlayerPrefs.GetInt ("isCupcake2Bought") == 0) {
					PlayerPrefs.SetInt ("isCupcake2Bought", 1);
				}
			}
			break;

		case 30:
			{
				if (PlayerPrefs.GetInt ("lattuceUpdateNo_first") == 0) {
					PlayerPrefs.SetInt ("lattuceUpdateNo_first", 1);
					if (!PlayerPrefs.GetString ("newItemString").Contains ("isLattuceBought")) {
						PlayerPrefs.SetString ("newItemString", PlayerPrefs.GetString ("newItemString") + "#isLattuceBought");
					}
					
					if (PlayerPrefs.GetInt ("isLattuceBought") == 0) {
						PlayerPrefs.SetInt ("isLattuceBought", 1);
					}
				}
			}
			break;
		}
		
		int currentLevel = levelScreen_first.selectedLevel+1;
		// Same level list as the switch; the itemOpen_ flag keeps the popup from showing again
		// when the level is replayed.
		if (currentLevel == 3 || currentLevel == 7 || currentLevel == 10 || currentLevel == 16 || currentLevel == 22 || currentLevel == 25 || currentLevel == 30) {
			if (!PlayerPrefsX.GetBool ("itemOpen_" + currentLevel.ToString ())) {
				PlayerPrefsX.SetBool ("itemOpen_" + currentLevel.ToString (), true);
				SoundManager.Static.NewItemUnlockSoundPlay ();
				levelOver_panel.transform.Find ("prompt_offline/open_item").gameObject.SetActive (true);
				levelOver_panel.transform.Find ("prompt_offline/open_item/" + currentLevel.ToString ()).gameObject.SetActive (true);
				levelOver_panel.transform.Find ("prompt_offline/open_item/bg").gameObject.GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}
	
	
	
	/// <summary>
	/// Advances selectedLevel, then returns to home through loadNextLevel instead of loading the
	/// level directly.
	/// </summary>
	void next_btn ()
	{
		SoundManager.Static.PauseSound = false;
		SoundManager.Static.ButtonSoundPlay ();
		levelScreen_first.selectedLevel++;
		loadNextLevel ();
	}
	
	void OpenItemDisable ()
	{
		SoundManager.Static.NewItemUnlockSoundPlay ();
		levelOver_panel.transform.Find ("prompt_offline/open_item").gameObject.SetActive (false);
		
	}
	
	/// <summary>
	/// If an Engine object exists, its loading screen is shown with nextLevel set to home;
	/// otherwise home loads directly.
	/// </summary>
	void loadNextLevel ()
	{
		home.isFromGamePlay = true;
		if (GameObject.Find ("Engine") != null) {
			GameObject.Find ("Engine").GetComponent<Engine> ().loadingScr.SetActive (true);
			GameObject.Find ("Engine").GetComponent<Engine> ().loadingScr.transform.Find ("barbase").GetComponent<loadingScreenHandling> ().nextLevel = "home";
		} else
			Application.LoadLevel ("home");	
	}
	
	/// <summary>
	/// gg's parent is named like tut1, and the number parsed from its fourth character on is also
	/// the child index of the sibling to show next, if there is one. The parent is then hidden.
	/// Step 2 also shows the blackscreen and lets play run; step 11 turns the hotdog table collider
	/// back on.
	/// </summary>
	void tutorialHandle (GameObject gg)
	{
		int i = int.Parse (gg.transform.parent.name.Substring (3));
		if (gg.transform.parent.parent.childCount > i)
			gg.transform.parent.parent.GetChild (i).gameObject.SetActive (true);
		if (i == 2) {
			blackscreen.SetActive (true);
			GameUIHandling.isStopEverything = false;
		}
		if (i == 11) {
			
			DE.hotdog_table.GetComponent<BoxCollider> ().enabled = true;
		}
		
		gg.transform.parent.gameObject.SetActive (false);
		
	}
	
	void Customer2_tut ()
	{
		if (!once) {
			once = true;
			Invoke ("callAfterwait", 2.0f);
		}
			
	}
	
	
	/// <summary>
	/// Runs 2 s after Customer2_tut: it clears generatedCustomer slot 0, generates a customer with
	/// argument 1 and hides tut10 and tut9.
	/// </summary>
	void callAfterwait ()
	{
		GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration> ().generatedCustomer [0] = null;
		
		GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration> ().generate_Customer (1);
		
		tutorialPanel.transform.Find ("tut10").gameObject.SetActive (false);
		tutorialPanel.transform.Find ("tut9").gameObject.SetActive (false);
		
	}
	
	void openInApp ()
	{
		InAppPanel.SetActive (true);
	}
	
	/// <summary>
	/// Asks the Android activity's static ctx whether the user is logged in, and only then calls
	/// submitScoreOnGBoard with the score and a fixed name. Each using block disposes its Java
	/// references after the call.
	/// </summary>
	void submit_score(int get_score)
	{
		using (AndroidJavaClass m_playerUnity = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using (AndroidJavaObject currentActivity = m_playerUnity.GetStatic<AndroidJavaObject>("ctx"))
			{  is_login = currentActivity.Call<bool>("isLogin");}
		}
		if (is_login) {
			using (AndroidJavaClass m_playerUnity = new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
			{
				using (AndroidJavaObject currentActivity = m_playerUnity.GetStatic<AndroidJavaObject>("ctx"))
				{currentActivity.Call("submitScoreOnGBoard", get_score, "Top Chef");}
			}
		}
	}
	
}
