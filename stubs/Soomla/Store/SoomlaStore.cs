// Working replacement of the store library's setup: the catalogue of the game's items, by item ID.
using System.Collections.Generic;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, VirtualItem> dictItems = new Dictionary<string, VirtualItem>();
		internal static readonly Dictionary<string, VirtualCategory> dictCategoryOfGood = new Dictionary<string, VirtualCategory>();

		public static void Initialize(IStoreAssets saAssets)
		{
			dictItems.Clear();
			dictCategoryOfGood.Clear();
			foreach (VirtualCurrency vcCurrency in saAssets.GetCurrencies())
				Register(vcCurrency);
			// A _SHARDS and a _GOLD good share one item ID; the first one listed is kept.
			foreach (VirtualGood vgGood in saAssets.GetGoods())
				Register(vgGood);
			foreach (VirtualCurrencyPack vcpPack in saAssets.GetCurrencyPacks())
				Register(vcpPack);
			foreach (VirtualCategory vcCategory in saAssets.GetCategories())
			{
				foreach (string sGoodId in vcCategory.GoodItemIds)
					dictCategoryOfGood[sGoodId] = vcCategory;
			}
		}

		private static void Register(VirtualItem viItem)
		{
			if (!dictItems.ContainsKey(viItem.ItemId))
				dictItems.Add(viItem.ItemId, viItem);
		}
	}
}
