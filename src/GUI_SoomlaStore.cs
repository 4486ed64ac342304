using UnityEngine;
using Soomla.Store;
using Soomla.Profile;

public class GUI_SoomlaStore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SoomlaStore.Initialize(new ShopAssets());
		SoomlaProfile.Initialize();
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;

		// On the first launch no weapon is wielded, so the free Cursed Katana is given, forged and equipped
		bool bWielded = false;
		foreach(string sID in ShopAssets.DMS_CATEGORY_WEAPONS.GoodItemIds){
			bWielded = bWielded || StoreInventory.IsVirtualGoodEquipped(sID);
		}
		if(!bWielded){
			StoreInventory.GiveItem(ShopAssets.DMS_WEAPON_CURSED_KATANA_ID, 1);
			Forge_Manager.StartForging(ShopAssets.DMS_WEAPON_CURSED_KATANA_ID + "_FORGE", 0);
			StoreInventory.EquipVirtualGood(ShopAssets.DMS_WEAPON_CURSED_KATANA_ID);
		}

		Loading_UI.lLoading.SoomlaStoreDone();
		Loading_UI.lLoading.SoomlaProfileDone();
	}

	// Every gold and shards counter shows the new balance
	static void onCurrencyBalanceChanged (VirtualCurrency vcCurrency, int iBalance, int iAmountAdded) {
		if(Gold_UI.instances != null){
			foreach(Gold_UI gui in Gold_UI.instances){
				gui.Refresh();
			}
		}
		if(Shards_UI.instances != null){
			foreach(Shards_UI s in Shards_UI.instances){
				s.Refresh();
			}
		}
	}
}
