// Working replacement of the store library's items: currencies, currency packs, goods and categories.
using System.Collections.Generic;

namespace Soomla.Store
{
	public abstract class VirtualItem
	{
		public string Name { get; private set; }
		public string Description { get; private set; }
		public string ItemId { get; private set; }
		public string ID { get { return ItemId; } }

		protected VirtualItem(string sName, string sDescription, string sItemId)
		{
			Name = sName;
			Description = sDescription;
			ItemId = sItemId;
		}

		public int GetBalance()
		{
			return StoreInventory.GetItemBalance(ItemId);
		}

		public void Give(int iAmount)
		{
			StoreInventory.GiveItem(ItemId, iAmount);
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string sName, string sDescription, string sItemId) : base(sName, sDescription, sItemId)
		{
		}
	}

	public class VirtualCurrencyPack : VirtualItem
	{
		internal readonly int iAmount;
		internal readonly string sCurrencyItemId;

		/// <summary>
		/// ptPurchase is dropped, so a pack keeps no price here, unlike the library's currency
		/// pack, which keeps its purchase type.
		/// </summary>
		public VirtualCurrencyPack(string sName, string sDescription, string sItemId, int iAmount, string sCurrencyItemId, PurchaseType ptPurchase) : base(sName, sDescription, sItemId)
		{
			this.iAmount = iAmount;
			this.sCurrencyItemId = sCurrencyItemId;
		}
	}

	public abstract class VirtualGood : VirtualItem
	{
		public PurchaseType PurchaseType { get; set; }

		protected VirtualGood(string sName, string sDescription, string sItemId, PurchaseType ptPurchase) : base(sName, sDescription, sItemId)
		{
			PurchaseType = ptPurchase;
		}

		public bool CanAfford()
		{
			return PurchaseType.CanAfford();
		}

		/// <summary>
		/// sPayload is ignored here, while the library passes the payload on with the purchase.
		/// </summary>
		public void Buy(string sPayload)
		{
			PurchaseType.Buy(ItemId);
		}
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string sName, string sDescription, string sItemId, PurchaseType ptPurchase) : base(sName, sDescription, sItemId, ptPurchase)
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string sName, string sDescription, string sItemId, PurchaseType ptPurchase) : base(sName, sDescription, sItemId, ptPurchase)
		{
		}
	}

	// Counted like a SingleUseVG (the game keeps several of one gem), and can be equipped.
	public class EquippableVG : VirtualGood
	{
		public enum EquippingModel { LOCAL, CATEGORY, GLOBAL }

		internal readonly EquippingModel emModel;

		public EquippableVG(EquippingModel emModel, string sName, string sDescription, string sItemId, PurchaseType ptPurchase) : base(sName, sDescription, sItemId, ptPurchase)
		{
			this.emModel = emModel;
		}
	}

	public class VirtualCategory
	{
		public string Name { get; private set; }
		public List<string> GoodItemIds { get; private set; }

		public VirtualCategory(string sName, List<string> listGoodItemIds)
		{
			Name = sName;
			GoodItemIds = listGoodItemIds;
		}
	}
}
