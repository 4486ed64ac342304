/*
 * Each time it is enabled, tints its Image white if the store balance for sID is positive,
 * otherwise black.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class InventoryGem : MonoBehaviour {
	public string sID;

	void OnEnable() {
		if (StoreInventory.GetItemBalance(sID) > 0) {
			GetComponent<UnityEngine.UI.Image>().color = Color.white;
		} else {
			GetComponent<UnityEngine.UI.Image>().color = Color.black;
		}
	}
}
