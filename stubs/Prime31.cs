// Stand-in for the billing and AdMob plugins. Billing answers unpaid: only tests own products.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
	}

	public class GoogleSkuInfo {}

	public static class GoogleIABManager {
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB {
		public static HashSet<string> ownedProducts = new();

		public static void init(string publicKey) {}

		public static void queryInventory(string[] skus) {
			GoogleIABManager.queryInventorySucceededEvent(
				skus.Where(ownedProducts.Contains).Select(sku => new GooglePurchase { productId = sku }).ToList(),
				skus.Select(sku => new GoogleSkuInfo()).ToList());
		}

		/// <summary>
		/// Answers synchronously here, succeeding only for products in ownedProducts; the real
		/// plugin opens the store's purchase flow and reports later.
		/// </summary>
		public static void purchaseProduct(string sku) {
			if (ownedProducts.Contains(sku)) GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku });
			else GoogleIABManager.purchaseFailedEvent("unpaid", 1);
		}
	}

	public static class AdMobAndroid {
		static bool ready;

		public static void requestInterstital(string adUnitId) { ready = true; Debug.Log("AdMob: interstitial requested"); }

		public static bool isInterstitalReady() => ready;

		public static void displayInterstital() { ready = false; Debug.Log("AdMob: interstitial shown"); }
	}

	public static class Utils {
		public static void logObject(object list) {
			foreach (object item in (System.Collections.IList)list) Debug.Log(item);
		}
	}
}
