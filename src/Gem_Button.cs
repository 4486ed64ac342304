using UnityEngine;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;

public class Gem_Button : MonoBehaviour {
	public Text uiAmount;
	public string sID;
	
	//Catch the event when the gem is clicked and equip it
	public void Equip() {
		Soomla.Store.StoreInventory.EquipVirtualGood(sID);
	}
	
	// Use this for initialization
	void Start () {
		// Gems the player owns none of start disabled, so they cannot be equipped.
		int iAmount = StoreInventory.GetItemBalance(sID);
		if (iAmount == 0) {
			GetComponent<Button>().interactable = false;
		}
		// The "00" format pads to two digits: 3 shows as "03", while 120 shows in full.
		uiAmount.text = iAmount.ToString("00");
		// From here on, using this gem in the description panel disables its button.
		Description_UI.duiWeaponsDescription.GemUsedEvent += DuiWeaponsDescription_GemUsedEvent;
	}

	void DuiWeaponsDescription_GemUsedEvent(object sender, GemUsedEventArgs args) {
		if (args.sID == sID) {
			GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
	}
}
