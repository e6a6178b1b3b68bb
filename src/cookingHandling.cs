using UnityEngine;

/// <summary>
/// Cooks a patty ("tikki") or a sausage ("sas") on its pan, beside dragDrop on the prefab. It fries for
/// its making time (its sound paused with the game), then it is cooked and can be dragged; left on the pan for its burn time more it
/// burns (never in the tutorial), and then only the Dustbin takes it. Dropped on a bun whose "tikki"/"sas" is off it goes on
/// it; dropped on the Dustbin it is thrown away; dropped anywhere else it returns to the pan.
/// </summary>
public class cookingHandling : MonoBehaviour
{
	public GameObject cookedCircle;
	public GameObject burntCircle;
	public bool isCooked;
	public bool isBurnt;

	float cookTime;
	int makingTime;
	int burnTime;
	bool isTikki;
	GameObject selected_obj;

	void Start ()
	{
		isTikki = name == "tikki";
		makingTime = PlayerPrefs.GetInt (isTikki ? "TikkiMakingTime_first" : "SasMakingTime_first");
		burnTime = PlayerPrefs.GetInt (isTikki ? "TikkiBurnTime_first" : "SasBurnTime_first");
		GetComponent<dragDrop> ().isCanDrag = false;
		GetComponent<AudioSource> ().clip = isTikki ? SoundManager.Static.TikkiFrySound : SoundManager.Static.SausageFrySound;
		GetComponent<AudioSource> ().loop = true;
	}

	void Update ()
	{
		if (SoundManager.Static.PauseSound && GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Pause ();
		} else if (!SoundManager.Static.PauseSound && !isCooked && !GetComponent<AudioSource> ().isPlaying && PlayerPrefs.GetInt ("music_on", 1) == 1) {
			GetComponent<AudioSource> ().Play ();
		}
		if (GameUIHandling.isStopEverything || isBurnt) {
			return;
		}
		cookTime += Time.deltaTime;
		if (!isCooked && cookTime >= makingTime) {
			isCooked = true;
			GetComponent<AudioSource> ().Stop ();
			SoundManager.Static.ReadySoundPlay ();
			cookedCircle.SetActive (true);
			GetComponent<dragDrop> ().isCanDrag = true;
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				tutorialStep (isTikki ? "tut5" : "tut14", isTikki ? "tut6" : "tut15");
			}
		} else if (isCooked && cookTime >= makingTime + burnTime && !PlayerPrefsX.GetBool ("isTuotialActive")) {
			isBurnt = true;
			if (PlayerPrefs.GetInt ("music_on", 1) == 1 && SoundManager.Static.FoodBurnSound != null) {
				AudioSource.PlayClipAtPoint (SoundManager.Static.FoodBurnSound, Vector3.zero);
			}
			burntCircle.SetActive (true);
		}
	}

	void OnCollisionStay (Collision col)
	{
		selected_obj = col.gameObject;
	}

	void OnCollisionExit (Collision col)
	{
		selected_obj = null;
	}

	void OnMouseUp ()
	{
		if (!GetComponent<dragDrop> ().isCanDrag) {
			return;
		}
		string place = isTikki ? "tikki" : "sas";
		if (selected_obj != null && selected_obj.name == "Dustbin") {
			selected_obj.GetComponent<dustbinHandling> ().checkForDustbin ();
			freePlace ();
		} else if (!isBurnt && selected_obj != null && selected_obj.name.Contains (isTikki ? "burger" : "sausage")
		           && selected_obj.transform.Find (place) != null && !selected_obj.transform.Find (place).gameObject.activeSelf) {
			selected_obj.transform.Find (place).gameObject.SetActive (true);
			selected_obj.GetComponent<itemsHandling> ().changeBurgerSasImg_local ();
			freePlace ();
			if (PlayerPrefsX.GetBool ("isTuotialActive")) {
				if (isTikki && GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform.Find ("tut6").gameObject.activeSelf) {
					tutorialStep ("tut6", "tut7");
					GameObject.Find ("CustomerGeneration").GetComponent<CustomerGenration> ().startGenerationFor_tut ();
				} else if (!isTikki) {
					tutorialStep ("tut15", "tut16");
				}
			}
		} else {
			GetComponent<dragDrop> ().isDropped = true;
		}
		selected_obj = null;
	}

	void freePlace ()
	{
		if (isTikki) {
			if (raw_data.tikki1 == gameObject) raw_data.tikki1 = null;
			if (raw_data.tikki2 == gameObject) raw_data.tikki2 = null;
			if (raw_data.tikki3 == gameObject) raw_data.tikki3 = null;
		} else {
			if (raw_data.sas1 == gameObject) raw_data.sas1 = null;
			if (raw_data.sas2 == gameObject) raw_data.sas2 = null;
			if (raw_data.sas3 == gameObject) raw_data.sas3 = null;
		}
		Destroy (gameObject);
	}

	void tutorialStep (string from, string to)
	{
		Transform tutorial = GameObject.Find ("UI Root").GetComponent<GameUIHandling> ().tutorialPanel.transform;
		tutorial.Find (from).gameObject.SetActive (false);
		tutorial.Find (to).gameObject.SetActive (true);
	}
}
