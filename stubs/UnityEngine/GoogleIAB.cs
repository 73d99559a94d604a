// Stand-in for the Prime31 Google Play billing plug-in (Prime31.GoogleIAB): no store is reached, so
// every purchase it is asked for stays unpaid. Only a test's own call to reportPaid says a purchase was paid.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static List<string> asked = new List<string>();
		public static event Action<string> purchaseSucceededEvent;

		public static void init(string publicKey) { }

		public static void purchaseProduct(string sku)
		{
			asked.Add(sku);
			UnityEngine.Debug.Log("billing: " + sku + " not paid");
		}

		public static void reportPaid(string sku) { purchaseSucceededEvent?.Invoke(sku); }
	}
}
