// Stand-in for the store's in-app billing plug-in. It answers as an unpaid store: the inventory
// query finds no purchases, and every purchase fails, since no payment can be made here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MarketPlace
{
	public class GooglePurchase { public string productId; }
	public class GoogleSkuInfo { public string productId; }

	public static class GoogleIAB
	{
		// Only a test sets this; the example never does. When true, purchases succeed.
		public static bool succeedPurchasesForTest;

		public static void init(string key) { Debug.Log("[billing] init"); }

		public static void queryInventory(string[] skus)
		{
			Debug.Log("[billing] queryInventory " + skus.Length + " skus");
			List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
			foreach (string s in skus) infos.Add(new GoogleSkuInfo { productId = s });
			GoogleIABManager.Listed(new List<GooglePurchase>(), infos);
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("[billing] purchaseProduct " + sku + (succeedPurchasesForTest ? ": paid (a test's own call)" : ": unpaid, the purchase fails"));
			if (succeedPurchasesForTest) GoogleIABManager.Bought(new GooglePurchase { productId = sku });
			else GoogleIABManager.Failed("unpaid: no payment can be made here", -1);
		}

		// The host calls this between tests.
		public static void ResetForHost()
		{
			succeedPurchasesForTest = false;
			GoogleIABManager.Clear();
		}
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
#pragma warning disable CS0414 // never raised here
		public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore CS0414

		internal static void Bought(GooglePurchase p) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }
		internal static void Failed(string error, int code) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, code); }
		internal static void Listed(List<GooglePurchase> p, List<GoogleSkuInfo> s) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(p, s); }
		internal static void Clear()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}
}
