// Working replacement of the store library's purchase types: paying with a virtual item, and a market (billing) stand-in that never gets paid.
using UnityEngine;

namespace Soomla.Store
{
	public abstract class PurchaseType
	{
		internal abstract bool CanAfford();
		internal abstract void Buy(string sItemId);
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId { get; private set; }
		public int Amount { get; private set; }

		public PurchaseWithVirtualItem(string sTargetItemId, int iAmount)
		{
			TargetItemId = sTargetItemId;
			Amount = iAmount;
		}

		internal override bool CanAfford()
		{
			return StoreInventory.GetItemBalance(TargetItemId) >= Amount;
		}

		internal override void Buy(string sItemId)
		{
			StoreInventory.TakeItem(TargetItemId, Amount);
			StoreInventory.GiveItem(sItemId, 1);
		}
	}

	public class PurchaseWithMarket : PurchaseType
	{
		private readonly string sProductId;
		private readonly double dPrice;

		public PurchaseWithMarket(string sProductId, double dPrice)
		{
			this.sProductId = sProductId;
			this.dPrice = dPrice;
		}

		internal override bool CanAfford()
		{
			return false;
		}

		/// <summary>
		/// Only logs here and never charges, whereas Soomla starts a purchase through the
		/// platform's billing service.
		/// </summary>
		internal override void Buy(string sItemId)
		{
			Debug.Log("[store] market purchase of " + sItemId + " (" + sProductId + ", " + dPrice + ") not paid (billing stand-in)");
		}
	}
}
