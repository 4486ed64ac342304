/*
 * Offers a revive and reports the choice through the callback given to SetCallback, which also
 * shows the screen. Paying gold takes the current price and doubles it for the next revive, while
 * declining sets the price back to 1. Owners of the complete pack revive at no cost, and others
 * revive by finishing a rewarded video. Either way works only once per object, because bWatchedAd
 * is never set back to false.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using UnityEngine.Advertisements;

public class Revive_Screen : MonoBehaviour
{
	#region Variable(s)

	System.Action<bool> Callback;
	public Text tCost;
	public Button bYes;
	public Button bWatch;
	public Deadmans_Switch dsSwitch;
	private bool bWatchedAd;

	#endregion

	#region Method(s)

	void OnEnable()
	{
		int iRevivePrice = ((PurchaseWithVirtualItem)ShopAssets.DMS_REVIVE.PurchaseType).Amount;
		tCost.text = iRevivePrice.ToString();
		// Yes stays disabled while the gold balance is below the price.
		bYes.interactable = StoreInventory.GetItemBalance("DMS_CURRENCY_GOLD") >= iRevivePrice;

		if (ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0)
		{
			bWatch.GetComponentInChildren<Text>().text = "revive";
			bWatch.interactable = !bWatchedAd;
		}
		else
		{
			bWatch.interactable = Advertisement.IsReady("rewardedVideoZone") && !bWatchedAd;
		}
	}

	public void SetCallback(System.Action<bool> c)
	{
		Callback = c;
		gameObject.SetActive(true);
	}

	public void Watch()
	{
		if (ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0)
		{
			Social.ReportProgress("YOUR_GPGS_ACHIEVEMENT_PHOENIX_ID", 100.0f, (bool success) => {});
			bWatchedAd = true;
			Callback(true);
			gameObject.SetActive(false);
		}
		else if (Advertisement.IsReady("rewardedVideoZone"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideoZone", options);
		}
	}

	private void HandleShowResult (ShowResult result)
	{
		// A skipped or failed video leaves the screen open and the callback uncalled.
		if (result == ShowResult.Finished)
		{
			Social.ReportProgress("YOUR_GPGS_ACHIEVEMENT_PHOENIX_ID", 100.0f, (bool success) => {});
			bWatchedAd = true;
			Callback(true);
			gameObject.SetActive(false);
		}
	}

	public void Yes()
	{
		try
		{
			int iRevivePrice = ((PurchaseWithVirtualItem)ShopAssets.DMS_REVIVE.PurchaseType).Amount;
			// If the balance is too low, TakeItem throws and the catch leaves the price and the
			// screen unchanged.
			StoreInventory.TakeItem("DMS_CURRENCY_GOLD", iRevivePrice);
			// The price doubles after each paid revive, for example 1, then 2, then 4.
			ShopAssets.DMS_REVIVE.PurchaseType = new PurchaseWithVirtualItem("DMS_CURRENCY_GOLD", iRevivePrice * 2);
			Social.ReportProgress("YOUR_GPGS_ACHIEVEMENT_PHOENIX_ID", 100.0f, (bool success) => {});
			Callback(true);
			gameObject.SetActive(false);
		}
		catch (InsufficientFundsException)
		{
			//Do nothing
		}
	}

	public void No()
	{
		ShopAssets.DMS_REVIVE.PurchaseType = new PurchaseWithVirtualItem("DMS_CURRENCY_GOLD", 1);
		Callback(false);
		gameObject.SetActive(false);
	}
	#endregion
}
