/*
 * Detail panel for one equipment piece. The static duiEquipmentDescription points to the last
 * instance woken. SetDescription stores the index, fills the texts and decides bUnlocked, treating
 * None as always unlocked, then calls Refresh. Refresh shows the buy buttons only for an unowned
 * non-None item and otherwise shows the purchased marker. The lock is built in Start, which Unity
 * runs after the first OnEnable, so the first Refresh skips it and Start applies bUnlocked
 * afterwards. Equip either unequips the current store good (None) or equips the shown item's gold
 * good, and keeps Equipment.sSelected in step.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class Description_Equipment_UI : MonoBehaviour {
	//Static Fields
	public static Description_Equipment_UI duiEquipmentDescription;
	
	//Instance Fields
	public Text tAbility, tRecharge, tCost, tGold, tName;
	public Button bShards, bGold;
	public GameObject goLocked, goPurchased;
	
	private GameObject goLock;
	private int iIndex;
	private bool bUnlocked;

	//Inherited Methods
	private void Awake()
	{
		duiEquipmentDescription = this;
	}
	
	// Use this for initialization
	void Start () {
		goLock = Instantiate(goLocked) as GameObject;
		goLock.GetComponent<RectTransform>().SetParent(bShards.transform, false);
		goLock.SetActive(!bUnlocked);
	}
	void OnEnable()
	{
		if (Equipment.eEquipment != null)
		{
			SetDescription((Equipment.eType == Equipment.EquipmentType.None) ? "Shinobi Robes" : Equipment.eEquipment.GetGoldGood((int)Equipment.eType).Name, (int)Equipment.eType);
		}
	}
	
	//Instance Methods
	public void Refresh()
	{
		// Ownership is judged by the gold good's balance alone.
		if (iIndex != (int)Equipment.EquipmentType.None && Equipment.eEquipment.GetGoldGood(iIndex).GetBalance() <= 0)
		{
			bGold.gameObject.SetActive(true);
			bShards.gameObject.SetActive(true);
			goPurchased.SetActive(false);
			bGold.interactable = Equipment.eEquipment.GetGoldGood(iIndex).CanAfford() && !(Equipment.eEquipment.GetGoldGood(iIndex).GetBalance() > 0);
			// Shard purchases also require the rank unlock.
			bShards.interactable = Equipment.eEquipment.GetShardGood(iIndex).CanAfford() && bUnlocked && !(Equipment.eEquipment.GetShardGood(iIndex).GetBalance() > 0);
		}
		else
		{
			bGold.gameObject.SetActive(false);
			bShards.gameObject.SetActive(false);
			goPurchased.SetActive(true);
		}

		
		if (goLock != null)
			goLock.SetActive(!bUnlocked);
	}
	
	public void SetDescription(string sName, int i)
	{
		iIndex = i;
		tName.text = sName;
		tAbility.text = Equipment.eEquipment.sAbility[i];
		tRecharge.text = Equipment.eEquipment.sRecharge[i];
		if (i == (int)Equipment.EquipmentType.None)
		{
			bUnlocked = true;
		}
		else
		{
			tCost.text = Equipment.eEquipment.iCost[i].ToString("N0");
			// The gold price shown is the cost divided by 100 using integer division, for example
			// 2550 becomes "25".
			tGold.text = (Equipment.eEquipment.iCost[i] / 100).ToString("N0");

			bUnlocked = Kneersite.kPlayer.rlRanks.IsUnlocked((Equipment.EquipmentType)i);
		}
		Refresh();
	}
	
	public void BuyGold()
	{
		Equipment.eEquipment.GetGoldGood(iIndex).Buy(string.Empty);
		Refresh();
	}
	
	public void BuyShards()
	{
		Equipment.eEquipment.GetShardGood(iIndex).Buy(string.Empty);
		Refresh();
	}
	
	public void Equip()
	{
		if (iIndex == (int)Equipment.EquipmentType.None)
		{
			if (Equipment.sSelected != string.Empty)
			{
				// For None, the recorded good is unequipped in the store and the record is
				// cleared.
				StoreInventory.UnEquipVirtualGood(Equipment.sSelected);
				Equipment.sSelected = string.Empty;
			}
		}
		else
		{
			if (StoreInventory.IsVirtualGoodEquipped(Equipment.eEquipment.GetGoldGood(iIndex).ItemId) == false)
			{
				StoreInventory.EquipVirtualGood(Equipment.eEquipment.GetGoldGood(iIndex).ItemId);
			}
			// The gold good's id is recorded whether or not it was already equipped.
			Equipment.sSelected = Equipment.eEquipment.GetGoldGood(iIndex).ItemId;
		}
	}
}
