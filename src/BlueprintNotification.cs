using UnityEngine;

public class BlueprintNotification : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Subscribed to a static event; there is no matching unsubscribe.
		ExpansionWeapons.InventoryUpdate	+= new InventoryUpdateEvent(ExpansionWeapons_InventoryUpdate);
	}

	void ExpansionWeapons_InventoryUpdate (InventoryUpdateEventArgs args) {
		if (args.iType == InventoryUpdateEventArgs.ItemType.Blueprint) {
			GetComponent<Animator>().SetTrigger("Show");
		}
	}
}
