/*
 * Plays the "Show" animation whenever ExpansionWeapons reports a blueprint; it subscribes in Start
 * and unsubscribes in OnDestroy so the static event keeps no destroyed listener.
 */
using UnityEngine;

public class BlueprintNotification : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ExpansionWeapons.InventoryUpdate	+= new InventoryUpdateEvent(ExpansionWeapons_InventoryUpdate);
	}

	void OnDestroy () {
		ExpansionWeapons.InventoryUpdate	-= new InventoryUpdateEvent(ExpansionWeapons_InventoryUpdate);
	}

	void ExpansionWeapons_InventoryUpdate (InventoryUpdateEventArgs args) {
		if (args.iType == InventoryUpdateEventArgs.ItemType.Blueprint) {
			GetComponent<Animator>().SetTrigger("Show");
		}
	}
}
