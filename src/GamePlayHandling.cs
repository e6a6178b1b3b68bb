/*
 * Resets the static offline flag and other score when the scene starts, then hides the other-score
 * object and shows pause and customer data, hiding pause again during the tutorial.
 */
using UnityEngine;
using Prime31;

public class GamePlayHandling : MonoBehaviour
{

	public GameObject pause_btn;
	public GameObject other_score;
	public GameObject customer_data;
	public static bool isOfflineMode = true;
	public static int otherScore;

	void Start ()
	{
		isOfflineMode = true;
		otherScore = 0;
		Debug.Log (name);
		if (isOfflineMode) {
			other_score.SetActive (false);
			pause_btn.SetActive (true);
			customer_data.SetActive (true);
		}
		if (PlayerPrefsX.GetBool ("isTuotialActive")) {
			pause_btn.SetActive (false);
		}
	}
	
}
