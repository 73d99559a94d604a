/*
 * Grants rewards in PlayerPrefs for a successful purchase: Start subscribes to the purchase event,
 * OnDestroy unsubscribes, and the product id is matched against three known ids.
 */
using UnityEngine;
using Prime31;

// обработка оплаченных покупок
[System.Serializable]
public class Purchase_control : MonoBehaviour {

	void Start () {
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	void OnDestroy () {
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceeded;
	}

	void purchaseSucceeded (string sku) {
		if (sku == "sniper.sniper_pack") {
			PlayerPrefs.SetInt("Item3",1);
			PlayerPrefs.SetInt("Bonus_donate_score",1);
		}
		if (sku == "sniper.1000000wp") PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + 1000000);
		if (sku == "sniper.all_level") PlayerPrefs.SetInt("Item5",1);
	}
}
