/*
 * Detail panel for one consumable, with gold and shard buy buttons and an equip button
 * (bPurchased). OnEnable shows the currently selected type. SetDescription fills the texts from
 * Consumable.cConsumable's arrays indexed by type and sets which buttons can be pressed. The Buy
 * and Equip methods act on the stored index and then Refresh recomputes only the button states.
 * The None index shows "Empty Bottle", hides both buy buttons and can always be equipped.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class Description_Consumable_UI : MonoBehaviour {

	//Instance Fields
	public Text tAbility, tCost, tGold, tName;
	public Image iIcon;
	public Button bShards, bGold, bPurchased;

	public GameObject goLocked;

	private GameObject goLock;
	private int iIndex;

	//Inherited Methods
	// The lock is made before OnEnable sets the first description
	void Awake () {
		goLock = Instantiate(goLocked) as GameObject;
		// Parented to the shards button so the lock covers only shard purchases.
		goLock.GetComponent<RectTransform>().SetParent(bShards.transform, false);
	}

	void OnEnable()
	{
		if (Consumable.cConsumable != null)
		{
			// For None the name passed is "None", but SetDescription replaces it with "Empty
			// Bottle".
			SetDescription((Consumable.cType == Consumable.ConsumableType.None) ? "None" : Consumable.cConsumable.GetGoldGood((int)Consumable.cType).Name, (int)Consumable.cType);
		}
	}

	private void Refresh()
	{
		// None has no goods, so its button states are left as SetDescription set them.
		if (iIndex != (int)Consumable.ConsumableType.None)
		{
			bGold.interactable = Consumable.cConsumable.GetGoldGood(iIndex).CanAfford();
			// Shard purchases also need the rank unlock, while gold purchases only need to be
			// affordable.
			bShards.interactable = Consumable.cConsumable.GetShardGood(iIndex).CanAfford() && Kneersite.kPlayer.rlRanks.IsUnlocked((Consumable.ConsumableType)iIndex);
			// Equipping is allowed only once at least one unit is held.
			bPurchased.interactable = StoreInventory.GetItemBalance(Consumable.cConsumable.GetGoldGood(iIndex).ItemId) > 0;
		}
	}

	//Instance Methods
	public void SetDescription(string sName, int i)
	{
		iIndex = i;
		bool bUnlocked = Kneersite.kPlayer.rlRanks.IsUnlocked((Consumable.ConsumableType)i);
		if (i == (int)Consumable.ConsumableType.None)
		{
			tName.text = "Empty Bottle";
			tAbility.text = "none";
			bGold.gameObject.SetActive(false);
			bShards.gameObject.SetActive(false);
			bPurchased.interactable = true;
			return;
		}
		tName.text = sName;
		tAbility.text = Consumable.cConsumable.sAbility[i];
		// "N0" adds group separators with no decimals, for example 1500 becomes "1,500" in an
		// English culture.
		tCost.text = Consumable.cConsumable.iCost[i].ToString("N0");
		tGold.text = Consumable.cConsumable.iGold[i].ToString("N0");
		bGold.gameObject.SetActive(true);
		bShards.gameObject.SetActive(true);
		bGold.interactable = Consumable.cConsumable.GetGoldGood(iIndex).CanAfford();
		bShards.interactable = Consumable.cConsumable.GetShardGood(iIndex).CanAfford() && bUnlocked;
		bPurchased.interactable = StoreInventory.GetItemBalance(Consumable.cConsumable.GetGoldGood(iIndex).ItemId) > 0;

		if (goLock != null)
		{
			goLock.SetActive(!bUnlocked);
		}
	}

	public void BuyGold()
	{
		Consumable.cConsumable.GetGoldGood(iIndex).Buy(string.Empty);
		Refresh();
	}

	public void BuyShards()
	{
		Consumable.cConsumable.GetShardGood(iIndex).Buy(string.Empty);
		Refresh();
	}

	public void Equip()
	{
		// Sets the shared selection that the selection buttons highlight in red.
		Consumable.cType = (Consumable.ConsumableType)iIndex;
		Refresh();
	}

	
}
