/*
 * Detail panel for one hat with a single buy button. The price currency comes from the purchase
 * type's target item id: "GOLD" shows the gold amount. "SHARD" shows a shard price when the amount
 * is above zero or the name contains "Hair". Otherwise the price is replaced by a condition text
 * chosen from the hat's name. The buy button can be pressed only when the hat is affordable,
 * unlocked and not owned, and the lock overlay follows the unlock state. BuyHat and Equip act on
 * the stored index, and Refresh swaps between the buy button and the purchased marker by balance.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla;
using Soomla.Store;
using Soomla.Profile;

public class Description_Hats_UI : MonoBehaviour {
	//Instance Fields
	public Text tPrice, tCondition, tName;
	public Image iIcon, iCurrency;
	public Button bBuy;
	public Sprite sShards, sGold;
	public GameObject goLocked, goPurchased;
	
	private GameObject goLock;
	private int iIndex;
	
	//Inherited Methods
	// The lock is made before OnEnable sets the first description
	void Awake () {
		goLock = Instantiate(goLocked) as GameObject;
		goLock.GetComponent<RectTransform>().SetParent(bBuy.transform, false);
	}
	void OnEnable()
	{
		if (Hats.hHat != null)
		{
			// For None the name passed is "None", but SetDescription shows "Headband".
			SetDescription((Hats.hSelectedHat == Hats.HatType.None) ? "None" : Hats.hHat.GetGood((int)Hats.hSelectedHat).Name, (int)Hats.hSelectedHat);
		}
	}

	private void Refresh()
	{
		// None is skipped, so its purchased-marker state from SetDescription stays.
		if (iIndex != (int)Hats.HatType.None)
		{
			VirtualGood vgCheck = Hats.hHat.GetGood(iIndex);
			if (vgCheck.GetBalance() > 0)
			{
				bBuy.gameObject.SetActive(false);
				goPurchased.SetActive(true);
			}
			else
			{
				bBuy.gameObject.SetActive(true);
				goPurchased.SetActive(false);
			}
		}
	}
	
	//Instance Methods
	public void SetDescription(string sName, int i)
	{
		iIndex = i;
		if (iIndex == (int)Hats.HatType.None)
		{
			tName.text = "Headband";
			iIcon.sprite = Hats.hHat.GetHatIcon((Hats.HatType)i);

			bBuy.gameObject.SetActive(false);
			goPurchased.SetActive(true);
			return;
		}
		tName.text = sName;
		iIcon.sprite = Hats.hHat.GetHatIcon((Hats.HatType)i);
		VirtualGood vgCheck = Hats.hHat.GetGood(iIndex);
		// The explicit cast throws InvalidCastException if the good uses any other purchase type.
		PurchaseWithVirtualItem pwvi = (PurchaseWithVirtualItem)vgCheck.PurchaseType;

		if (vgCheck.GetBalance() > 0)
		{
			bBuy.gameObject.SetActive(false);
			goPurchased.SetActive(true);
		}
		else
		{
			bBuy.gameObject.SetActive(true);
			goPurchased.SetActive(false);
		}
		// Initial unlock value. The name-based condition branches below may overwrite it.
		bool bUnlocked = Kneersite.kPlayer.rlRanks.IsUnlocked((Hats.HatType)i) || i > (int)Hats.HatType.None;
		iCurrency.gameObject.SetActive(true);
		tCondition.text = string.Empty;
		if (pwvi.TargetItemId.Contains("GOLD"))
		{
			iCurrency.sprite = sGold;
			tPrice.text = pwvi.Amount.ToString("N0");
		}
		else if (pwvi.TargetItemId.Contains("SHARD"))
		{
			if (pwvi.Amount > 0 || vgCheck.Name.Contains("Hair"))
			{
				iCurrency.sprite = sShards;
				tPrice.text = pwvi.Amount.ToString("N0");
			}
			else
			{
				iCurrency.gameObject.SetActive(false);
				tPrice.text = string.Empty;
				if (vgCheck.Name.Contains("Headphone"))
				{
					tCondition.text = "Kneersite's Cache";
					// Headphones count as unlocked only once already owned.
					bUnlocked = vgCheck.GetBalance() > 0;
				}
				else if (vgCheck.Name.Contains("Mohawk"))
				{
					tCondition.text = "Like on fb";
					bUnlocked = true;
				}
				else if (vgCheck.Name.Contains("Hood"))
				{
					tCondition.text = "Watch 100 ads";
					bUnlocked = true;
				}
				else if (vgCheck.Name.Contains("Mask"))
				{
					tCondition.text = "Kill 100 Tengu";
					bUnlocked = true;
				}
				else if (vgCheck.Name.Contains("Jingasa"))
				{
					tCondition.text = "Pharsite's Cache";
					bUnlocked = true;
				}
			}
		}
		// Example: an affordable, unlocked hat that is already owned gives false.
		bBuy.interactable = vgCheck.CanAfford() && bUnlocked && !(vgCheck.GetBalance() > 0);
		if (goLock != null)
		{
			goLock.SetActive(!bUnlocked);
		}
	}
	
	public void BuyHat()
	{
		if (iIndex == (int)Hats.HatType.Headphones || iIndex == (int)Hats.HatType.Hood || iIndex == (int)Hats.HatType.Mask || iIndex == (int)Hats.HatType.Jingasa)
		{
		}
		else if (iIndex == (int)Hats.HatType.Mohawk)
		{
			// The reward grants one DMS_HAT_MOHAWK after the like is completed through the profile
			// service.
			VirtualItemReward vir = new VirtualItemReward("LIKE_ON_FB", "Like on Facebook", "DMS_HAT_MOHAWK", 1);
			SoomlaProfile.Like(Provider.FACEBOOK, "YOUR_FACEBOOK_PAGE_ID", vir);
		}
		else
		{
			Hats.hHat.GetGood(iIndex).Buy(string.Empty);


			// Reports the achievement at 100 percent progress. The result is ignored.
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (bool success) => {
			});
		}

		Refresh();
	}
	
	public void Equip()
	{
		if (iIndex == (int)Hats.HatType.None)
		{
			if (Hats.sSelected != string.Empty)
			{
				// Needed because a null sSelected passes the outer string.Empty check.
				if (Hats.sSelected != null)
					StoreInventory.UnEquipVirtualGood(Hats.sSelected);
				Hats.sSelected = string.Empty;
			}
		}
		else
		{
			if (StoreInventory.IsVirtualGoodEquipped(Hats.hHat.GetGood(iIndex).ItemId) == false)
			{
				StoreInventory.EquipVirtualGood(Hats.hHat.GetGood(iIndex).ItemId);
			}
			Hats.sSelected = Hats.hHat.GetGood(iIndex).ItemId;

			// Refresh runs only for real hats, not for None.
			Refresh();
		}
	}
}
