/*
 * Each frame in offline mode, shows a cupcake on each of two serving places when that flavour is
 * bought (its Bought key equals 1) and its stock count is above zero, spawning one only if none
 * exists yet. Otherwise it activates the place's first child instead. The stock counts are raised
 * by refil_cupcake's refill buttons.
 */
using UnityEngine;

public class readyToServeHandling : MonoBehaviour {
	public GameObject cupcake1_p, cupcake2_p, cupcake_place1, cupcake_place2;
	GameObject cupcake1, cupcake2;
	DataEntry DE;

	// Use this for initialization
	void Start () {
		DE = GameObject.Find ("PlayMode").GetComponent<DataEntry>();
	}
	
	void Update () {
		if (GamePlayHandling.isOfflineMode) {
			if (PlayerPrefs.GetInt("isCupcake1Bought") == 1 && PlayerPrefs.GetInt("cupcake1_count") > 0 && cupcake1 == null) {
				creat_cupcake1 ();
				// The spawned cupcake is added as a later child of the place, so GetChild(0) still
				// refers to the place's original first child.
				cupcake_place1.transform.GetChild (0).gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt("isCupcake1Bought") == 1 && PlayerPrefs.GetInt("cupcake1_count") > 0) {
				cupcake_place1.transform.GetChild (0).gameObject.SetActive (false);
			} else {
				cupcake_place1.transform.GetChild (0).gameObject.SetActive (true);
			}

			if (PlayerPrefs.GetInt("isCupcake2Bought") == 1 && PlayerPrefs.GetInt("cupcake2_count") > 0 && cupcake2 == null) {
				creat_cupcake2 ();
				cupcake_place2.transform.GetChild (0).gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt("isCupcake2Bought") == 1 && PlayerPrefs.GetInt("cupcake2_count") > 0) {
				cupcake_place2.transform.GetChild (0).gameObject.SetActive (false);
			} else {
				cupcake_place2.transform.GetChild (0).gameObject.SetActive (true);
			}
		} 
	}

	void creat_cupcake1 () {
		cupcake1 = Instantiate (cupcake1_p) as GameObject;
		cupcake1.transform.position = cupcake_place1.transform.position;
		cupcake1.transform.parent = cupcake_place1.transform;
		cupcake1.name = "cupcake1";
	}

	void creat_cupcake2 () {
		cupcake2 = Instantiate (cupcake2_p) as GameObject;
		cupcake2.transform.position = cupcake_place2.transform.position;
		cupcake2.transform.parent = cupcake_place2.transform;
		cupcake2.name = "cupcake2";
	}
}
