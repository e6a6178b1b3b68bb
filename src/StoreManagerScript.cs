using UnityEngine;
using System.Collections;
using Prime31;

public class StoreManagerScript : MonoBehaviour
{

	public static string[] ItemsData;
	public static int[] ItemsPrice;
	public static bool isOnceUpdateValue = false; 
	public static int ActualCash;
	private string[] PriceIndex; 
	public static string[] GooglePrice;
	private string[] GoogleItems; 
	private int val_pc;
	private string PurchaseId = "NA";

	void Start ()
	{
		
		ItemsData = new string[] {
			"privovan.masterchef.pack1",
			"privovan.masterchef.pack2",
			"privovan.masterchef.pack3",
			"privovan.masterchef.pack4",
			"privovan.masterchef.pack5",
			"privovan.masterchef.pack6",
			"privovan.masterchef.fullupgardemachine",
			"privovan.masterchef.fullupgardefood",
			"privovan.masterchef.fullupgardecombo"
			
		};
			ItemsPrice = new int [] { 
				2500,
				6000,
				15000,
				35000,
				90000,
				200000,
				0,
				0,
				0,
		};

		PriceIndex = new string[ItemsData.Length]; 
		GooglePrice = new string[ItemsData.Length];
		GoogleItems = new string[] {
			"privovan.masterchef.pack1",
			"privovan.masterchef.pack2",
			"privovan.masterchef.pack3",
			"privovan.masterchef.pack4",
			"privovan.masterchef.pack5",
			"privovan.masterchef.pack6",
			"privovan.masterchef.fullupgardemachine",
			"privovan.masterchef.fullupgardefood",
			"privovan.masterchef.fullupgardecombo"
			
		};
		GooglePrice = new string[] {
			
			"$ 0.99",
			"$ 1.99",
			"$ 2.99",
			"$ 3.99",
			"$ 4.99",
			"$ 7.99",
			"$ 4.99",
			"$ 4.99",
			"$ 7.99",

		}; 

		#if !UNITY_EDITOR && UNITY_ANDROID
		string key = "your public key from the Android developer portal here";

		key= "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );
		StartCoroutine("WaitForInit");
		#endif
	}
	
	IEnumerator WaitForInit () 
	{
		yield return new WaitForSeconds(3.0f); 
		// list all the items that we want product data for
		#if !UNITY_EDITOR && UNITY_ANDROID
		string[] skus = new string[]
		{
				"privovan.masterchef.pack1",
				"privovan.masterchef.pack2",
				"privovan.masterchef.pack3",
				"privovan.masterchef.pack4",
				"privovan.masterchef.pack5",
				"privovan.masterchef.pack6",
				"privovan.masterchef.fullupgardemachine",
				"privovan.masterchef.fullupgardefood",
				"privovan.masterchef.fullupgardecombo"

		};
		GoogleIAB.queryInventory( skus );
		#endif
	}

	void Update ()
	{
		if (!CheckResponse ()) {
			CheckResponse ();
			if (!CheckPurchasedID (PurchaseId)) {
				CheckPurchasedID (PurchaseId);
			}
		}
	}

	bool CheckResponse ()
	{
		if (PlayerPrefs.HasKey ("ProductID")) {
			PurchaseId = PlayerPrefs.GetString ("ProductID");
			if (SetPurchaseID ()) {
				
				Debug.Log ("hello..." + PurchaseId);
				PlayerPrefs.DeleteKey ("ProductID");
				CheckPurchasedID (PurchaseId);
				PurchaseId = "N.A.";
			}
			return true;
		} else {
			return false;
		}
	}
	
	#region Above

	bool SetPurchaseID ()
	{
		if (PurchaseId.Contains (ItemsData [0]) || PurchaseId.Equals (ItemsData [0])) {
			if (!PlayerPrefs.HasKey ("1K")) {
				PlayerPrefs.SetInt ("1K", ItemsPrice [0]);
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("1K"));

				GoogleIAB.consumeProduct (ItemsData [0]);

				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}
			}
			return true;
		} else if (PurchaseId.Contains (ItemsData [1]) || PurchaseId.Equals (ItemsData [1])) {
			if (!PlayerPrefs.HasKey ("2K")) {
				PlayerPrefs.SetInt ("2K", ItemsPrice [1]);
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("2K"));

				GoogleIAB.consumeProduct (ItemsData [1]);

				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}
			}
			return true;
		} else if (PurchaseId.Contains (ItemsData [2]) || PurchaseId.Equals (ItemsData [2])) {
			if (!PlayerPrefs.HasKey ("3K")) {
				PlayerPrefs.SetInt ("3K", ItemsPrice [2]);
			
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("3K"));


				GoogleIAB.consumeProduct (ItemsData [2]);
				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}

			}
			return true;
		} else if (PurchaseId.Contains (ItemsData [3]) || PurchaseId.Equals (ItemsData [3])) {
			if (!PlayerPrefs.HasKey ("4K")) {
				PlayerPrefs.SetInt ("4K", ItemsPrice [3]);
			
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("4K"));


				GoogleIAB.consumeProduct (ItemsData [3]);

				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}

			}
			return true;
		}else if (PurchaseId.Contains (ItemsData [4]) || PurchaseId.Equals (ItemsData [4])) {
			if (!PlayerPrefs.HasKey ("20K")) {
				PlayerPrefs.SetInt ("20K", ItemsPrice [4]);
				
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("20K"));
				
				GoogleIAB.consumeProduct (ItemsData [4]);
				
				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}
				
			}
			return true;
		}else if (PurchaseId.Contains (ItemsData [5]) || PurchaseId.Equals (ItemsData [5])) {
			if (!PlayerPrefs.HasKey ("50K")) {
				PlayerPrefs.SetInt ("50K", ItemsPrice [5]);
				
				PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("50K"));
				
				
				GoogleIAB.consumeProduct (ItemsData [5]);
				if (Application.loadedLevelName != "Engine") {
					isOnceUpdateValue = true;
				}
				
			}
			return true;
		} else {
			return false;
		}
	}
	
	bool CheckPurchasedID (string PID)
	{
		if (PlayerPrefs.HasKey ("ProductID_11")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_11")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_11"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_11"));
				PlayerPrefs.DeleteKey ("ProductID_11");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_11");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_22")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_22")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_22"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_22"));
				PlayerPrefs.DeleteKey ("ProductID_22");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_22");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_33")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_33")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_33"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_33"));
				PlayerPrefs.DeleteKey ("ProductID_33");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_33");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_44")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_44")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_44"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_44"));
				PlayerPrefs.DeleteKey ("ProductID_44");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_44");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_55")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_55")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_55"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_55"));
				PlayerPrefs.DeleteKey ("ProductID_55");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_55");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_66")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_66")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_66"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_66"));
				PlayerPrefs.DeleteKey ("ProductID_66");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_66");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_77")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_77")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_77"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_77"));
				PlayerPrefs.DeleteKey ("ProductID_77");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_77");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_88")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_88")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_88"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_88"));
				PlayerPrefs.DeleteKey ("ProductID_88");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_88");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_99")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_99")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_99"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_99"));
				PlayerPrefs.DeleteKey ("ProductID_99");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_99");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_111")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_111")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_111"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_111"));
				PlayerPrefs.DeleteKey ("ProductID_111");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_111");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_222")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_222")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_222"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_222"));
				PlayerPrefs.DeleteKey ("ProductID_222");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_222");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_333")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_333")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_333"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_333"));
				PlayerPrefs.DeleteKey ("ProductID_333");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_333");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_444")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_444")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_444"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_444"));
				PlayerPrefs.DeleteKey ("ProductID_444");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_444");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_555")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_555")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_555"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_555"));
				PlayerPrefs.DeleteKey ("ProductID_555");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_555");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_666")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_666")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_666"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_666"));
				PlayerPrefs.DeleteKey ("ProductID_666");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_666");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_777")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_777")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_777"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_777"));
				PlayerPrefs.DeleteKey ("ProductID_777");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_777");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_888")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_888")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_888"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_888"));
				PlayerPrefs.DeleteKey ("ProductID_888");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_888");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_999")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_999")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_999"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_999"));
				PlayerPrefs.DeleteKey ("ProductID_999");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_999");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_1111")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_1111")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_1111"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_1111"));
				PlayerPrefs.DeleteKey ("ProductID_1111");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_1111");
				return false;
			}
		} else if (PlayerPrefs.HasKey ("ProductID_2222")) {
			if (!PID.Contains (PlayerPrefs.GetString ("ProductID_2222")) || !PID.Equals (PlayerPrefs.GetString ("ProductID_2222"))) {
				PlayerPrefs.SetString ("ProductID", PlayerPrefs.GetString ("ProductID_2222"));
				PlayerPrefs.DeleteKey ("ProductID_2222");
				return true;
			} else {
				PlayerPrefs.DeleteKey ("ProductID_2222");
				return false;
			}
		} else {
			return false;
		}
	}
	#endregion
	
	public void SetSkusProductIDPurchasedState (string PRODUCTID)
	{ 
		PlayerPrefs.SetInt ((PRODUCTID).ToString (), 0);
	} 
	public void SetPurchasedProductIDPurchasedState (string PRODUCTID)
	{
		if (PlayerPrefs.HasKey ((PRODUCTID).ToString ())) {
			PlayerPrefs.SetInt ((PRODUCTID).ToString (), 1);
		} else {
			PlayerPrefs.SetInt ((PRODUCTID).ToString (), 2);
		}
	} 
	private int PurchaseCount (int pc)
	{
		val_pc = pc;
		GettingPriceFromGooglePlay ();
		return pc;

	}
	void GettingPriceFromGooglePlay ()
	{
		for (int i = 0; i < GooglePrice.Length; i++) {
			if (PlayerPrefs.HasKey ("PRICE_" + (i + 1).ToString ())) {
				string PRICELIST = PlayerPrefs.GetString ("PRICE_" + (i + 1).ToString ());
				string[] words = PRICELIST.Split (';');
				if (words.Length == 2) { 
					GooglePrice [i] = words [0];
					GoogleItems [i] = words [1];
				}
			}
		}
		for (int m = 0; m < ItemsData.Length; m++) {
			for (int k = 0; k < ItemsData.Length; k++) {
				if (ItemsData [m].Contains (GoogleItems [k]) || ItemsData [m].Equals (GoogleItems [k])) {
					PriceIndex [m] = GooglePrice [k]; 
				}
			}
		}
		GooglePrice = PriceIndex;
	}

	void GetPurchasedProductIDPurchasedState ()
	{
		if (PlayerPrefs.HasKey ((ItemsData [0]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [0]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [0]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("1K")) {
					PlayerPrefs.SetInt ("1K", ItemsPrice [0]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("1K"));

				#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [0]);
				#endif	
				
				}
			}
			PlayerPrefs.SetInt ((ItemsData [0]).ToString (), 0);
		}
		if (PlayerPrefs.HasKey ((ItemsData [1]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [1]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [1]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("2K")) {
					PlayerPrefs.SetInt ("2K", ItemsPrice [1]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("2K")); 

					#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [1]);
					#endif	

				}
			}
			PlayerPrefs.SetInt ((ItemsData [1]).ToString (), 0);
		}
		if (PlayerPrefs.HasKey ((ItemsData [2]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [2]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [2]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("3K")) {
					PlayerPrefs.SetInt ("3K", ItemsPrice [2]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("3K")); 

					#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [2]);
					#endif	

				}
			}
			PlayerPrefs.SetInt ((ItemsData [2]).ToString (), 0);
		}
		if (PlayerPrefs.HasKey ((ItemsData [3]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [3]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [3]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("4K")) {
					PlayerPrefs.SetInt ("4K", ItemsPrice [3]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("4K")); 

					#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [3]);
					#endif	
				}
			}
			PlayerPrefs.SetInt ((ItemsData [3]).ToString (), 0);
		}
		if (PlayerPrefs.HasKey ((ItemsData [4]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [4]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [4]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("20K")) {
					PlayerPrefs.SetInt ("20K", ItemsPrice [4]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("20K")); 
					
					#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [4]);
					#endif	
				}
			}
			PlayerPrefs.SetInt ((ItemsData [4]).ToString (), 0);
		}
		if (PlayerPrefs.HasKey ((ItemsData [5]).ToString ())) {
			if (PlayerPrefs.GetInt ((ItemsData [5]).ToString ()) == 1 || PlayerPrefs.GetInt ((ItemsData [5]).ToString ()) == 2) {
				if (!PlayerPrefs.HasKey ("50K")) {
					PlayerPrefs.SetInt ("50K", ItemsPrice [5]);
					PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") + PlayerPrefs.GetInt ("50K")); 
					
					#if !UNITY_EDITOR && UNITY_ANDROID
					GoogleIAB.consumeProduct (ItemsData [5]);
					#endif	
				}
			}
			PlayerPrefs.SetInt ((ItemsData [5]).ToString (), 0);
		}
		}
}
