/*
 * Stand-in for the ads service (banner and full-screen ads are not rebuilt): it only records what
 * was asked and prints it.
 */
using UnityEngine;

public class Billing_New : MonoBehaviour
{
	public static int showFullAddCounter;

	public static void bannerShowAds() { Debug.Log("[ads] banner shown"); }

	public static void bannerhideAds() { Debug.Log("[ads] banner hidden"); }
}
