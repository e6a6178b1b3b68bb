/*
 * Shows the saved Total_Cash in a store panel. It refreshes on enable and whenever
 * StoreManagerScript.isOnceUpdateValue is raised, which Update clears after use. The product
 * buttons start GoogleIAB purchases.
 */
using System;

using UnityEngine;
using Prime31;

public class InAppHandling : MonoBehaviour
{
	
	public UILabel total_coin;
	public GameObject inappHandling;


	void OnEnable ()
	{
		total_coin.text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
	}
	

	void Update ()
	{
		if (StoreManagerScript.isOnceUpdateValue) {
			StoreManagerScript.isOnceUpdateValue = false;
			total_coin.text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
		}
	}

	/// <summary>
	/// The parent's name must begin with a number before '_'; for example, 3_x buys ItemsData[2].
	/// Numbers 1 to 6 map to indices 0 to 5 and any other number does nothing. A name without '_'
	/// makes Substring throw.
	/// </summary>
	void piggyitems_btn (GameObject gg)
	{
		string s = gg.transform.parent.name;
		int index = s.IndexOf ('_');
		s = s.Substring (0, index);
		int ii = int.Parse (s);
		Debug.Log ("ii :" + ii);
		if (ii == 1) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [0], "payload that gets stored and returned");
		} else if (ii == 2) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [1], "payload that gets stored and returned");
		} else if (ii == 3) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [2], "payload that gets stored and returned");
		} else if (ii == 4) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [3], "payload that gets stored and returned");
		} else if (ii == 5) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [4], "payload that gets stored and returned");
		} else if (ii == 6) {
			GoogleIAB.purchaseProduct (StoreManagerScript.ItemsData [5], "payload that gets stored and returned");
		}
		
	}

	void crossBtn ()
	{
		transform.Find ("store").GetComponent<Animator> ().Play ("Close");
		inappHandling.SetActive (false);
	}

	void false_me ()
	{
	}




}
