/*
 * Stand-in for the Google Play billing plugin (billing is not rebuilt): it answers unpaid. It logs
 * what was asked; a purchase never completes and nothing is recorded.
 */
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static void init(string publicKey) { Debug.Log("[billing] init"); }

		public static void queryInventory(string[] skus) { Debug.Log("[billing] query inventory: " + string.Join(", ", skus)); }

		public static void purchaseProduct(string sku, string developerPayload) { Debug.Log("[billing] purchase " + sku + " asked: not paid"); }

		public static void consumeProduct(string sku) { Debug.Log("[billing] consume " + sku); }
	}
}
