/*
 * The home scene's script. Entered from game play (the level-over panel's next button sets
 * isFromGamePlay), it opens the level screen at once, whose checkLevelsStatus then animates the
 * stars just earned. totalUpgradabale_items is counted by the store panel. On load it starts the
 * outer background track again, replacing the kitchen track.
 */
using UnityEngine;

public class home : MonoBehaviour
{
	public static bool isFromGamePlay;
	public static int totalUpgradabale_items;
	public GameObject levelScreen;

	void Start ()
	{
		SoundManager.Static.OuterBgSoundPlay ();
		if (isFromGamePlay) {
			isFromGamePlay = false;
			levelScreen.SetActive (true);
		}
	}
}
