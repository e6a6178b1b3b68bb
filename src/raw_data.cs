/*
 * Handles taps on kitchen counter items and picks its behaviour from the GameObject's name. Raw
 * patties, sausages and buns spawn prepared items into up to three table slots, drink machines
 * spawn one drink, and the fry maker runs a timed cook that then fills the fry slots. Slot
 * contents live in fields: the tikki, sas and fry slots are static, so every instance of this
 * component shares them. A slot counts as free once its object is destroyed, because Unity's
 * overloaded null check treats destroyed objects as null. How many slots may be used comes from
 * PlayerPrefs keys, read only in offline mode, and every spawned item is parented under
 * runTimeData and given a short pop by scale_obj.
 */
using UnityEngine;
using System.Collections;

public class raw_data : MonoBehaviour {
	/// <summary>
	/// Only one drink exists per machine at a time; checkForDrink spawns another only after this
	/// one is destroyed.
	/// </summary>
	private GameObject drink;
	Transform runTimeData;
	/// <summary>
	/// Whole seconds elapsed in the current fry cook, advanced by startFryMaking; the placement
	/// methods declare a local count that shadows this field.
	/// </summary>
	int count;
	/// <summary>
	/// True from the tap that starts a fry cook until startFryMaking finishes it; it blocks a
	/// second cook and makes Update widen the progress bar.
	/// </summary>
	bool isMaking;
	/// <summary>
	/// Fill sprite of the fry maker's progress bar; assigned only when the object is named
	/// Fry_maker, so it stays null on other items.
	/// </summary>
	GameObject bar;
	/// <summary>
	/// Static, so all instances share these slots; slot n is placed at placen.
	/// </summary>
	public static GameObject tikki1, tikki2, tikki3;
	public static GameObject sas1, sas2, sas3;
	public static GameObject fry1, fry2, fry3;

	/// <summary>
	/// Prefabs to spawn, the three table positions, and per-instance burger and sausage slots that
	/// the bun handlers fill in order.
	/// </summary>
	public GameObject tikki_p, sas_p, burger_p, sausage_p, drink_p, fry_p,
	 place1, place2, place3, burger1, burger2, burger3, sausage1, sausage2, sausage3;
	DataEntry DE;

	// Use this for initialization
	void Start () {
		isMaking = false;
		runTimeData = GameObject.Find ("runTimeData").transform;
		DE = GameObject.Find("PlayMode").GetComponent<DataEntry>();
		// The bar and its frame start hidden until a cook begins in OnMouseDown.
		if (transform.name == "Fry_maker") {
			bar = transform.Find ("bar/fill").gameObject;
			bar.transform.parent.gameObject.SetActive (false);
			bar.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.name == "Fry_maker") {
			if (isMaking && bar != null) {
				if (bar.transform.localScale.x < 1) {
					// Grows the bar by 1/(FryMakingTime_first - 1) per second, so it fills in the
					// same time startFryMaking takes; e.g. a setting of 5 adds 0.25 per second and
					// fills in about 4 seconds. Growth stops once x reaches 1, though the last
					// frame can push it slightly past.
					bar.transform.localScale = new Vector3 (bar.transform.localScale.x + 1f * Time.deltaTime / (PlayerPrefs.GetInt ("FryMakingTime_first") - 1), 1, 1);
				}
			}  else if (bar != null) {
				bar.transform.parent.gameObject.SetActive (false);
				bar.SetActive (false);
			}

			// Keeps the sizzle loop in step with settings each frame while fry_anim is active: it
			// restarts if music is on and sound is not paused, and stops if music is off (music_on
			// defaults to 1) or sound is paused.
			if(!SoundManager.Static.PauseSound) // if pause is not on
			{
				if(PlayerPrefs.GetInt("music_on", 1) == 1)
				{
					if (transform.Find ("fry_anim").gameObject.activeSelf && !transform.Find ("fry_anim").GetComponent<AudioSource>().isPlaying)
					{
						transform.Find ("fry_anim").GetComponent<AudioSource>().Play ();
					}
				}
				else
				{
					if (transform.Find ("fry_anim").gameObject.activeSelf && transform.Find ("fry_anim").GetComponent<AudioSource>().isPlaying)
					{
						transform.Find ("fry_anim").GetComponent<AudioSource>().Stop ();
					}
				}
			}
			else
			{
				if (transform.Find ("fry_anim").gameObject.activeSelf && transform.Find ("fry_anim").GetComponent<AudioSource>().isPlaying)
				{
					transform.Find ("fry_anim").GetComponent<AudioSource>().Stop ();
				}
			}
		}
	}

	void OnMouseDown() {
		if (transform.name == "raw_tikki") {
			checkForRightPlace_tikki ();
			// In tutorial mode the panel moves from tut4 to tut5. The item's sorting order drops
			// by 100 when it is above 100, and its own collider is disabled so it cannot be tapped
			// again.
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut4").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut5").gameObject.SetActive (true);
				if (GetComponent<SpriteRenderer> ().sortingOrder > 100) {
					GetComponent<SpriteRenderer> ().sortingOrder -= 100;
				}
				GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (transform.name == "raw_sas") {
			checkForRightPlace_sas ();
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut13").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut14").gameObject.SetActive (true);
				if (GetComponent<SpriteRenderer> ().sortingOrder > 100) {
					GetComponent<SpriteRenderer> ().sortingOrder -= 100;
				}
				GetComponent<BoxCollider> ().enabled = false;
			}
		} else if (transform.name == "burger_bun") {
			// The bun is placed first. In tutorial mode the panel then moves on and the raw
			// tikki's collider is enabled, so the tutorial goes bun then tikki; the hot dog bun
			// below does the same for the raw sausage.
			checkForRightPlace_burger (burger_p, "BurgerPlaceCount_first", "burger");
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut3").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut4").gameObject.SetActive (true);
				GetComponent<BoxCollider> ().enabled = false;
				DE.tikkiRaw.GetComponent<BoxCollider> ().enabled = true;
			}
		} else if (transform.name == "hotDog_bun") {
			checkForRightPlace_sausage (sausage_p, "SausagePlaceCount_first", "sausage");
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut12").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut13").gameObject.SetActive (true);
				GetComponent<BoxCollider> ().enabled = false;
				DE.sasRaw.GetComponent<BoxCollider> ().enabled = true;
			}
		} else if (transform.name.Contains ("machine")) {
			checkForDrink ();
		} else if (transform.name == "Fry_maker") {
			// A cook starts only when idle, in offline mode, and with at least one empty slot
			// within FryCount_first. Taken together the three clauses mean, e.g. for a count of 2,
			// that fry1 or fry2 must be null. A tap during a cook does nothing.
			if (!isMaking && GamePlayHandling.isOfflineMode) {
				if ((fry1 == null && PlayerPrefs.GetInt ("FryCount_first") >= 1) ||
				   ((fry1 == null || fry2 == null) && PlayerPrefs.GetInt ("FryCount_first") >= 2) ||
				   ((fry1 == null || fry2 == null || fry3 == null) && PlayerPrefs.GetInt ("FryCount_first") >= 3)) {
					isMaking = true;
					count = 0;
					// Started by name so startFryMaking can restart and stop itself with the same
					// string; count is reset first so timing starts from zero.
					StartCoroutine ("startFryMaking");
					// The looping sizzle clip plays only if music is on; Update keeps it in line
					// afterward.
					transform.Find ("fry_anim").GetComponent<AudioSource> ().clip = SoundManager.Static.FriesFrySound;
					transform.Find ("fry_anim").GetComponent<AudioSource> ().loop = true;
					if (PlayerPrefs.GetInt ("music_on", 1) == 1) {
						transform.Find ("fry_anim").GetComponent<AudioSource> ().Play ();
					} else {
						transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
					}
					transform.Find ("fry_anim").gameObject.SetActive (true);
					SoundManager.Static.FriesSoundPlay ();
					bar.transform.parent.gameObject.SetActive (true);
					bar.SetActive (true);
					// The bar starts empty and Update widens it while isMaking is true.
					bar.transform.localScale = new Vector3 (0, 1, 1);
				}
			}
		}
	}

	/// <summary>
	/// Drinks always appear at place1, whichever machine was tapped.
	/// </summary>
	void checkForDrink() {
		if (drink == null) {
			drink = Instantiate (drink_p) as GameObject;
			drink.transform.position = place1.transform.position;
			drink.transform.parent = runTimeData;
			drink.name = "drink";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (drink, drink.transform.localScale.x));
		}
	}

	/// <summary>
	/// Places a cooked tikki in the lowest free slot allowed by TikkiPanCount_first. Each else-if
	/// needs all lower slots filled, so slots fill 1, 2, 3 in order, and outside offline mode count
	/// stays 0 and nothing is placed. Example: with a count of 2, tikki1 set and tikki2 empty, the
	/// new tikki goes to place2; with both set, it logs no place left. If tikki1 is later
	/// destroyed, the next tap refills slot 1.
	/// </summary>
	void checkForRightPlace_tikki() {
		int count = 0;
		if (GamePlayHandling.isOfflineMode) {
			count = PlayerPrefs.GetInt ("TikkiPanCount_first");
		}
		if (tikki1 == null && count >= 1) {
			tikki1 = Instantiate (tikki_p) as GameObject;
			tikki1.transform.position = place1.transform.position;
			// Tikki and sas take the scale of the place's parent, while burgers, sausages and
			// fries use the place's own scale.
			tikki1.transform.localScale = place1.transform.parent.transform.localScale;

			// Assigning transform.parent keeps the world transform, so scale_obj receives the
			// local scale read after reparenting.
			tikki1.transform.parent = runTimeData;
			tikki1.name = "tikki";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (tikki1, tikki1.transform.localScale.x));
		} else if (tikki1 != null && tikki2 == null && count >= 2) {
			tikki2 = Instantiate (tikki_p) as GameObject;
			tikki2.transform.position = place2.transform.position;
			tikki2.transform.localScale = place2.transform.parent.transform.localScale;

			tikki2.transform.parent = runTimeData;
			tikki2.name = "tikki";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (tikki2, tikki2.transform.localScale.x));
		} else if (tikki1 != null && tikki2 != null && tikki3 == null && count >= 3) {
			tikki3 = Instantiate (tikki_p) as GameObject;
			tikki3.transform.position = place3.transform.position;
			tikki3.transform.localScale = place3.transform.parent.transform.localScale;

			tikki3.transform.parent = runTimeData;
			tikki3.name = "tikki";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (tikki3, tikki3.transform.localScale.x));
		} else {
			Debug.Log ("no place left");
		}
	}

	/// <summary>
	/// Same ordered slot filling as the tikki version, driven by SauPanCount_first and the shared
	/// sas slots.
	/// </summary>
	void checkForRightPlace_sas() {
		int count = 0;
		if (GamePlayHandling.isOfflineMode) {
			count = PlayerPrefs.GetInt ("SauPanCount_first");
		}
		if (sas1 == null && count >= 1) {
			sas1 = Instantiate (sas_p) as GameObject;
			sas1.transform.position = place1.transform.position;
			sas1.transform.localScale = place1.transform.parent.transform.localScale;

			sas1.transform.parent = runTimeData;
			sas1.name = "sas";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sas1, sas1.transform.localScale.x));
		} else if (sas1 != null && sas2 == null && count >= 2) {
			sas2 = Instantiate (sas_p) as GameObject;
			sas2.transform.position = place2.transform.position;
			sas2.transform.localScale = place2.transform.parent.transform.localScale;

			sas2.transform.parent = runTimeData;
			sas2.name = "sas";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sas2, sas2.transform.localScale.x));
		} else if (sas1 != null && sas2 != null && sas3 == null && count >= 3) {
			sas3 = Instantiate (sas_p) as GameObject;
			sas3.transform.position = place3.transform.position;
			sas3.transform.localScale = place3.transform.parent.transform.localScale;

			sas3.transform.parent = runTimeData;
			sas3.name = "sas";
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sas3, sas3.transform.localScale.x));
		} else {
			Debug.Log ("no place left");
		}
	}

	/// <summary>
	/// Fills this instance's burger slots in order, using the prefab, capacity key and object name
	/// passed in by OnMouseDown; the sausage version below uses the same logic.
	/// </summary>
	void checkForRightPlace_burger(GameObject requiredPrefab, string requiredKey, string name) {
		int count = 0;
		if (GamePlayHandling.isOfflineMode) {
			count = PlayerPrefs.GetInt (requiredKey);
		}
		if (burger1 == null && count >= 1) {
			burger1 = Instantiate (requiredPrefab) as GameObject;
			burger1.transform.position = place1.transform.position;
			burger1.transform.localScale = place1.transform.localScale;

			burger1.transform.parent = runTimeData;
			burger1.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (burger1, burger1.transform.localScale.x));
		} else if (burger1 != null && burger2 == null && count >= 2) {
			burger2 = Instantiate (requiredPrefab) as GameObject;
			burger2.transform.position = place2.transform.position;
			burger2.transform.localScale = place2.transform.localScale;

			burger2.transform.parent = runTimeData;
			burger2.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (burger2, burger2.transform.localScale.x));
		} else if (burger1 != null && burger2 != null && burger3 == null && count >= 3) {
			burger3 = Instantiate (requiredPrefab) as GameObject;
			burger3.transform.position = place3.transform.position;
			burger3.transform.localScale = place3.transform.localScale;

			burger3.transform.parent = runTimeData;
			burger3.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (burger3, burger3.transform.localScale.x));
		} else {
			Debug.Log ("no place left");
		}
	}

	void checkForRightPlace_sausage(GameObject requiredPrefab, string requiredKey, string name) {
		int count = 0;
		if (GamePlayHandling.isOfflineMode) {
			count = PlayerPrefs.GetInt (requiredKey);
		}
		if (sausage1 == null && count >= 1) {
			sausage1 = Instantiate (requiredPrefab) as GameObject;
			sausage1.transform.position = place1.transform.position;
			sausage1.transform.localScale = place1.transform.localScale;

			sausage1.transform.parent = runTimeData;
			sausage1.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sausage1, sausage1.transform.localScale.x));
		} else if (sausage1 != null && sausage2 == null && count >= 2) {
			sausage2 = Instantiate (requiredPrefab) as GameObject;
			sausage2.transform.position = place2.transform.position;
			sausage2.transform.localScale = place2.transform.localScale;

			sausage2.transform.parent = runTimeData;
			sausage2.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sausage2, sausage2.transform.localScale.x));
		} else if (sausage1 != null && sausage2 != null && sausage3 == null && count >= 3) {
			sausage3 = Instantiate (requiredPrefab) as GameObject;
			sausage3.transform.position = place3.transform.position;
			sausage3.transform.localScale = place3.transform.localScale;

			sausage3.transform.parent = runTimeData;
			sausage3.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (sausage3, sausage3.transform.localScale.x));
		} else {
			Debug.Log ("no place left");
		}
	}

	/// <summary>
	/// Runs once per second by restarting itself and counts only seconds in which
	/// GameUIHandling.isStopEverything is false, so that flag pauses the cook. It finishes once
	/// count is no longer below FryMakingTime_first - 2. With a setting of 5, the checks at 1, 2
	/// and 3 seconds raise count to 3, and the check at 4 seconds ends the cook, matching the bar
	/// in Update.
	/// </summary>
	IEnumerator startFryMaking() {
		yield return new WaitForSeconds (1f);
		if (count < PlayerPrefs.GetInt ("FryMakingTime_first") - 2) {
			if (!GameUIHandling.isStopEverything) {
				count++;
			}
			StartCoroutine ("startFryMaking");
		} else {
			// Ends the cook: clearing the flag makes Update hide the bar, the sizzle is stopped
			// and hidden, and then the fries are placed.
			isMaking = false;
			count = 0;
			transform.Find ("fry_anim").GetComponent<AudioSource> ().Stop ();
			StopCoroutine ("startFryMaking");
			transform.Find ("fry_anim").gameObject.SetActive (false);
			checkForRightPlace_fry (fry_p, "FryCount_first", "fry");
		}
	}

	/// <summary>
	/// Unlike the other placement methods, these are separate ifs, so one finished cook fills every
	/// empty slot up to FryCount_first at once; e.g. a count of 3 with only fry2 present creates
	/// fry1 and fry3.
	/// </summary>
	void checkForRightPlace_fry(GameObject requiredPrefab, string requiredKey, string name) {
		int count = 0;
		if (GamePlayHandling.isOfflineMode) {
			count = PlayerPrefs.GetInt (requiredKey);
		}


		if (fry1 == null && count >= 1) {
			fry1 = Instantiate (requiredPrefab) as GameObject;
			fry1.transform.position = place1.transform.position;
			fry1.transform.localScale = place1.transform.localScale;

			fry1.transform.parent = runTimeData;
			fry1.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (fry1, fry1.transform.localScale.x));
		} 
		if (fry2 == null && count >= 2) {
			fry2 = Instantiate (requiredPrefab) as GameObject;
			fry2.transform.position = place2.transform.position;
			fry2.transform.localScale = place2.transform.localScale;

			fry2.transform.parent = runTimeData;
			fry2.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (fry2, fry2.transform.localScale.x));
		} 
		if (fry3 == null && count >= 3) {
			fry3 = Instantiate (requiredPrefab) as GameObject;
			fry3.transform.position = place3.transform.position;
			fry3.transform.localScale = place3.transform.localScale;

			fry3.transform.parent = runTimeData;
			fry3.name = name;
			SoundManager.Static.TableItemTapSoundPlay ();
			StartCoroutine (scale_obj (fry3, fry3.transform.localScale.x));
		} 
	}

	/// <summary>
	/// Pops an item. Scale climbs from final_scale in 0.05 steps until it passes final_scale + 0.2,
	/// falls from final_scale + 0.2 until it drops below final_scale, then snaps exactly to
	/// final_scale. For a final scale of 1 that is about 1.05 up to 1.25, then 1.15 down to about
	/// 0.95, then 1. Z scale is forced to 1, and each tiny wait still takes at least one frame.
	/// </summary>
	IEnumerator scale_obj(GameObject requiredItem, float final_scale) {
		yield return new WaitForSeconds (0.0001f);
		float i = final_scale;
		while (i <= final_scale + 0.2f) {
			i += 0.05f;
			requiredItem.transform.localScale = new Vector3 (i, i, 1);
			yield return new WaitForSeconds (0.001f);
		}
		i = final_scale + 0.2f;
		while (i >= final_scale) {
			i -= 0.05f;
			requiredItem.transform.localScale = new Vector3 (i, i, 1);
			yield return new WaitForSeconds (0.001f);
		}
		requiredItem.transform.localScale = new Vector3 (final_scale, final_scale, 1);
	}
}
