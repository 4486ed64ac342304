// Working replacement of the store library's inventory: balances and equipped goods, saved in KeyValueStorage.
namespace Soomla.Store
{
	public static class StoreInventory
	{
		private const string sBalancePrefix = "soomla.balance.";
		private const string sEquippedPrefix = "soomla.equipped.";

		public static int GetItemBalance(string sItemId)
		{
			return ReadBalance(Find(sItemId).ItemId);
		}

		public static void GiveItem(string sItemId, int iAmount)
		{
			VirtualItem viItem = Find(sItemId);
			VirtualCurrencyPack vcpPack = viItem as VirtualCurrencyPack;
			if (vcpPack != null)
			{
				GiveItem(vcpPack.sCurrencyItemId, vcpPack.iAmount * iAmount);
				return;
			}
			int iBalance = ReadBalance(sItemId) + iAmount;
			if (viItem is LifetimeVG && iBalance > 1)
				iBalance = 1;
			WriteBalance(viItem, iBalance, iAmount);
		}

		public static void TakeItem(string sItemId, int iAmount)
		{
			VirtualItem viItem = Find(sItemId);
			int iBalance = ReadBalance(sItemId);
			if (iBalance < iAmount)
				throw new InsufficientFundsException("Cannot take " + iAmount + " of " + sItemId + ": the balance is " + iBalance);
			WriteBalance(viItem, iBalance - iAmount, -iAmount);
		}

		public static void EquipVirtualGood(string sGoodItemId)
		{
			EquippableVG evgGood = FindEquippable(sGoodItemId);
			if (ReadBalance(sGoodItemId) <= 0)
				throw new NotEnoughGoodsException("Cannot equip " + sGoodItemId + ": none owned");
			// Equipping a good whose model is CATEGORY first unequips every good of its category;
			// any other model leaves the other goods equipped.
			if (evgGood.emModel == EquippableVG.EquippingModel.CATEGORY)
			{
				VirtualCategory vcCategory;
				if (SoomlaStore.dictCategoryOfGood.TryGetValue(sGoodItemId, out vcCategory))
				{
					foreach (string sOtherId in vcCategory.GoodItemIds)
						UnEquipIfEquipped(sOtherId);
				}
			}
			// No equip or unequip event is raised here, while Soomla's StoreEvents also reports
			// goods being equipped and unequipped.
			KeyValueStorage.SetValue(sEquippedPrefix + sGoodItemId, "true");
		}

		public static void UnEquipVirtualGood(string sGoodItemId)
		{
			FindEquippable(sGoodItemId);
			KeyValueStorage.SetValue(sEquippedPrefix + sGoodItemId, "false");
		}

		public static bool IsVirtualGoodEquipped(string sGoodItemId)
		{
			FindEquippable(sGoodItemId);
			return KeyValueStorage.GetValue(sEquippedPrefix + sGoodItemId) == "true";
		}

		private static VirtualItem Find(string sItemId)
		{
			VirtualItem viItem;
			if (sItemId == null || !SoomlaStore.dictItems.TryGetValue(sItemId, out viItem))
				throw new VirtualItemNotFoundException("No virtual item with ID " + sItemId);
			return viItem;
		}

		private static EquippableVG FindEquippable(string sGoodItemId)
		{
			EquippableVG evgGood = Find(sGoodItemId) as EquippableVG;
			if (evgGood == null)
				throw new VirtualItemNotFoundException("No equippable good with ID " + sGoodItemId);
			return evgGood;
		}

		private static int ReadBalance(string sItemId)
		{
			int iBalance;
			return int.TryParse(KeyValueStorage.GetValue(sBalancePrefix + sItemId), out iBalance) ? iBalance : 0;
		}

		// A currency's change is announced through StoreEvents.
		private static void WriteBalance(VirtualItem viItem, int iBalance, int iAdded)
		{
			KeyValueStorage.SetValue(sBalancePrefix + viItem.ItemId, iBalance.ToString());
			// Only currencies raise an event here; a good's balance change is saved silently,
			// whereas Soomla also raises OnGoodBalanceChanged for goods.
			if (viItem is VirtualCurrency)
				StoreEvents.OnCurrencyBalanceChanged((VirtualCurrency)viItem, iBalance, iAdded);
		}

		private static void UnEquipIfEquipped(string sGoodItemId)
		{
			if (KeyValueStorage.GetValue(sEquippedPrefix + sGoodItemId) == "true")
				KeyValueStorage.SetValue(sEquippedPrefix + sGoodItemId, "false");
		}
	}

	// The store's events: OnCurrencyBalanceChanged gets the currency, its new balance and the
	// amount added.
	public static class StoreEvents
	{
		/// <summary>
		/// Only this one event exists here, while Soomla's StoreEvents offers many more.
		/// </summary>
		public static System.Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate {};
	}
}
