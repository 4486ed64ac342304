using System.Collections.Generic;
using Soomla.Store;


namespace Soomla.Store
{
	/// <summary>
	/// This class defines our game's economy, which includes virtual goods, virtual currencies,
	/// their currency packs, virtual categories and non-consumable items (all of which will
	/// be defined below).
	/// SOOMLA/COCOS2DX 
	/// </summary>
	public class ShopAssets : IStoreAssets {
		/// <summary>
		/// see parent
		/// </summary>
		public int GetVersion() {
			// The store library compares this number with the one it saved last time to decide
			// whether to reload the catalogue. Raise it whenever items, prices or categories below
			// change, or devices keep the old catalogue.
			return 7;
		}

		/// <summary>
		/// see parent
		/// </summary>
		public VirtualCurrency[] GetCurrencies() {
			// Returns the three currencies. Any currency ID used in a purchase type or pack below
			// must belong to one of them. Score is included so its balance can be stored and read
			// like gold and shards.
			return new VirtualCurrency[] { DMS_CURRENCY_GOLD, DMS_CURRENCY_SHARDS, DMS_SCORE };
		}

		/// <summary>
		/// see parent
		/// </summary>
		public VirtualGood[] GetGoods() {
			// Every good the store should know about must be listed here. A good defined below but
			// left out of this array is never registered, and any category that names its ID then
			// points at nothing.
			return new VirtualGood[] {
				DMS_CONSUME_SECOND_CHANCE_SHARDS, DMS_CONSUME_SECOND_CHANCE_GOLD,
				DMS_CONSUME_TREAD_LIGHTLY_SHARDS, DMS_CONSUME_TREAD_LIGHTLY_GOLD,
				DMS_CONSUME_CRITICAL_STRIKING_SHARDS, DMS_CONSUME_CRITICAL_STRIKING_GOLD,
				DMS_CONSUME_PLANNED_APPROACH_SHARDS, DMS_CONSUME_PLANNED_APPROACH_GOLD,
				DMS_CONSUME_METAL_DETECTOR_SHARDS, DMS_CONSUME_METAL_DETECTOR_GOLD,
				DMS_CONSUME_NINJA_START_SHARDS, DMS_CONSUME_NINJA_START_GOLD,
				DMS_CONSUME_RIPOSTE_SHARDS, DMS_CONSUME_RIPOSTE_GOLD,
				DMS_CONSUME_SHARPENED_EDGE_SHARDS, DMS_CONSUME_SHARPENED_EDGE_GOLD,
				DMS_CONSUME_QUICKEN_PACE_SHARDS, DMS_CONSUME_QUICKEN_PACE_GOLD,
				DMS_CONSUME_ON_POINT_SHARDS, DMS_CONSUME_ON_POINT_GOLD,
				DMS_CONSUME_KNIGHT_OATH_SHARDS, DMS_CONSUME_KNIGHT_OATH_GOLD,
				DMS_EQUIPMENT_ARMOUR_SHARDS, DMS_EQUIPMENT_ARMOUR_GOLD,
				DMS_EQUIPMENT_CAT_SHARDS, DMS_EQUIPMENT_CAT_GOLD,
				DMS_EQUIPMENT_WHETSTONE_SHARDS, DMS_EQUIPMENT_WHETSTONE_GOLD,
				DMS_EQUIPMENT_GLOVES_SHARDS, DMS_EQUIPMENT_GLOVES_GOLD,
				DMS_EQUIPMENT_CHAIN_SHARDS, DMS_EQUIPMENT_CHAIN_GOLD,
				DMS_EQUIPMENT_TEA_SHARDS, DMS_EQUIPMENT_TEA_GOLD,
				DMS_EQUIPMENT_CACHE_SHARDS, DMS_EQUIPMENT_CACHE_GOLD,
				DMS_EQUIPMENT_ORDERS_SHARDS, DMS_EQUIPMENT_ORDERS_GOLD,
				DMS_EQUIPMENT_CLAWS_SHARDS, DMS_EQUIPMENT_CLAWS_GOLD,
				DMS_EQUIPMENT_SHOGUN_SHARDS, DMS_EQUIPMENT_SHOGUN_GOLD,
				DMS_EQUIPMENT_SHIELD_SHARDS, DMS_EQUIPMENT_SHIELD_GOLD,
				DMS_HAT_NINJA_COWL, DMS_HAT_WARPAINT, DMS_HAT_SAMURAI, DMS_HAT_DRAGON,
				DMS_HAT_HEADBAND, DMS_HAT_HEADPHONES, DMS_HAT_MOHAWK, DMS_HAT_KNIGHT_HELMET, DMS_HAT_HAIR,
				DMS_WEAPON_CURSED_KATANA_SHARDS, DMS_WEAPON_CURSED_KATANA_GOLD,
				DMS_WEAPON_CURSED_STAFF_SHARDS, DMS_WEAPON_CURSED_STAFF_GOLD,
				DMS_WEAPON_CURSED_AXE_SHARDS, DMS_WEAPON_CURSED_AXE_GOLD,
				DMS_WEAPON_HELLFIRE_SHARDS, DMS_WEAPON_HELLFIRE_GOLD,
				DMS_WEAPON_TAKEDAS_SPEAR_SHARDS, DMS_WEAPON_TAKEDAS_SPEAR_GOLD,
				DMS_WEAPON_QUEENS_STAFF_SHARDS, DMS_WEAPON_QUEENS_STAFF_GOLD,
				DMS_WEAPON_KNIGHTS_SWORD_SHARDS, DMS_WEAPON_KNIGHTS_SWORD_GOLD,
				DMS_WEAPON_ROOKS_AXE_SHARDS, DMS_WEAPON_ROOKS_AXE_GOLD,
				DMS_WEAPON_CADUCEUS_SHARDS, DMS_WEAPON_CADUCEUS_GOLD,
				DMS_WEAPON_PIPISTRELLE_AXE_SHARDS, DMS_WEAPON_PIPISTRELLE_AXE_GOLD,
				DMS_WEAPON_VORPAL_BLADE_SHARDS, DMS_WEAPON_VORPAL_BLADE_GOLD,
				DMS_WEAPON_SHINIGAMI_STAFF_SHARDS, DMS_WEAPON_SHINIGAMI_STAFF_GOLD,
				DMS_WEAPON_MASAMUNE_SHARDS, DMS_WEAPON_MASAMUNE_GOLD,
				DMS_WEAPON_KNEERSITE_KATANA_SHARDS, DMS_WEAPON_KNEERSITE_KATANA_GOLD,
				DMS_WEAPON_KNEERSITE_STAFF_SHARDS, DMS_WEAPON_KNEERSITE_STAFF_GOLD,
				DMS_WEAPON_KNEERSITE_AXE_SHARDS, DMS_WEAPON_KNEERSITE_AXE_GOLD,
				DMS_WEAPON_GAMBLERS_AXE_SHARDS, DMS_WEAPON_GAMBLERS_AXE_GOLD,
				DMS_WEAPON_DEADMANS_BLADE_SHARDS, DMS_WEAPON_DEADMANS_BLADE_GOLD,
				DMS_IAP_COMPLETE_PACK, DMS_IAP_PHARSITE_PACK, DMS_REVIVE,
				DMS_WEAPON_KUNASAGI, DMS_WEAPON_MASAKARI, DMS_WEAPON_AMENONUBOKO,
				DMS_WEAPON_PHARSITES_SWORD, DMS_WEAPON_PHARSITES_AXE, DMS_WEAPON_PHARSITES_SPEAR,
				DMS_WEAPON_TENGU_ARM, DMS_WEAPON_TENGU_LEG, DMS_WEAPON_TENGU_WING,
				DMS_GEM_RUBY, DMS_GEM_AMETHYST, DMS_GEM_TOPAZ,
				DMS_HAT_MASTER_HOOD, DMS_HAT_TIGER_HEAD, DMS_HAT_DEMON_MASK,
				DMS_HAT_HEADLESS, DMS_HAT_FUTURE_SHINOBI, DMS_HAT_JINGASA,
				DMS_CONSUME_CHOJI_OIL_SHARDS, DMS_CONSUME_CHOJI_OIL_GOLD,
				DMS_EQUIPMENT_PENDANT_SHARDS, DMS_EQUIPMENT_PENDANT_GOLD
			};
		}

		/// <summary>
		/// see parent
		/// </summary>
		public VirtualCurrencyPack[] GetCurrencyPacks() {
			// Only these three packs can be bought for real money to add gold. Shards have no pack
			// here.
			return new VirtualCurrencyPack[] { DMS_CURRENCY_PACK_GOLD_25, DMS_CURRENCY_PACK_GOLD_60, DMS_CURRENCY_PACK_GOLD_150 };
		}

		/// <summary>
		/// see parent
		/// </summary>
		public VirtualCategory[] GetCategories() {
			// Order here is the order the categories are registered in.
			return new VirtualCategory[] { DMS_CATEGORY_CONSUMABLE, DMS_CATEGORY_EQUIPMENT, DMS_CATEGORY_WEAPONS, DMS_CATEGORY_HATS, DMS_CATEGORY_GEMS };
		}

		/** Static Final Members **/

		public static VirtualCurrency DMS_CURRENCY_GOLD = new VirtualCurrency(
			"Gold",									// Name
			"Gold",									// Description
			DMS_CURRENCY_GOLD_ID			// Item ID
			);
		public static VirtualCurrency DMS_CURRENCY_SHARDS = new VirtualCurrency(
			"Shards",								// Name
			"Shards",							// Description
			DMS_CURRENCY_SHARDS_ID		// Item ID
			);
	
		
		//Score functions as a currency so it can be treated as similar to shards and gold.
		//Should not be awarded or subtracted through VirtualCurrencyStorage.Add() or Remove() and instead instructed 
		//by the server.
		public static VirtualCurrency DMS_SCORE = new VirtualCurrency(
			"Score",		// Name
			"Score",		// Description
			DMS_SCORE_ID	// Item ID
		);
		
		/// <summary>
		/// The item ID is a local key, while DMS_IAP_GOLD_25_ID is the product ID registered with
		/// the market. Both must stay stable once released, or past purchases no longer match. One
		/// purchase adds 25 to the DMS_CURRENCY_GOLD balance.
		/// </summary>
		public static VirtualCurrencyPack DMS_CURRENCY_PACK_GOLD_25 = new VirtualCurrencyPack(
			"25 Gold",										  // Name
			"25 Gold",										  // Description
			"DMS_CURRENCY_PACK_GOLD_25",					  // Item ID
			25,												  // Number of currencies in the pack
			DMS_CURRENCY_GOLD_ID,							  // ID of the currency associated with this pack
			new PurchaseWithMarket(DMS_IAP_GOLD_25_ID, 0.99)  // Purchase type
			);
		/// <summary>
		/// At the listed prices, 60 gold for 1.99 works out to about 0.033 per gold, against about
		/// 0.040 for the 25 pack.
		/// </summary>
		public static VirtualCurrencyPack DMS_CURRENCY_PACK_GOLD_60 = new VirtualCurrencyPack(
			"60 Gold",										  // Name
			"60 Gold",										  // Description
			"DMS_CURRENCY_PACK_GOLD_60",					  // Item ID
			60,												  // Number of currencies in the pack
			DMS_CURRENCY_GOLD_ID,							  // ID of the currency associated with this pack
			new PurchaseWithMarket(DMS_IAP_GOLD_60_ID, 1.99)  // Purchase type
		);
		/// <summary>
		/// 150 gold for 2.99 is about 0.020 per gold, the cheapest rate of the three packs.
		/// </summary>
		public static VirtualCurrencyPack DMS_CURRENCY_PACK_GOLD_150 = new VirtualCurrencyPack(
			"150 Gold",										   // Name
			"150 Gold",										   // Description
			"DMS_CURRENCY_PACK_GOLD_150",					   // Item ID
			150,											   // Number of currencies in the pack
			DMS_CURRENCY_GOLD_ID,							   // ID of the currency associated with this pack
			new PurchaseWithMarket(DMS_IAP_GOLD_150_ID, 2.99)  // Purchase type
		);
		
		/// <summary>
		/// LifetimeVG can be bought once and then stays owned. The market product ID is the string
		/// in DMS_IAP_COMPLETE_PACK_ID, which differs from the item ID given here. The price is
		/// only the local figure; the market's own listing decides what is charged.
		/// </summary>
		public static VirtualGood DMS_IAP_COMPLETE_PACK = new LifetimeVG(
			"Bonus Pack", 								// Name
			"Bonus Pack", 									// Description
			"DMS_IAP_COMPLETE_PACK",						// Item ID
			new PurchaseWithMarket(DMS_IAP_COMPLETE_PACK_ID, 3.99)	// Purchase type
		);
		
		/// <summary>
		/// SingleUseVG is counted, so each purchase adds one to the balance and each use takes one
		/// away. Costs 1 gold per revive.
		/// </summary>
		public static VirtualGood DMS_REVIVE = new SingleUseVG(
			"Revive", 										// Name
			"Revive Player",								// Description
			DMS_REVIVE_ID,									// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 1) // Purchase type
		);
		
		/// <summary>
		/// SingleUseVG bought with real money, so each purchase adds one more to the balance rather
		/// than unlocking the item once.
		/// </summary>
		public static VirtualGood DMS_GEM_PACK = new SingleUseVG(
			"Gem Pack", 									// Name
			"Get a gem of each type",						// Description
			"DMS_IAP_GEM_PACK",							// Item ID
			new PurchaseWithMarket(DMS_IAP_GEM_PACK_ID, 0.99) // Purchase type
		);
		/// <summary>
		/// Same purchase model as the gem pack: counted, real money, 0.99 listed price.
		/// </summary>
		public static VirtualGood DMS_WEAPON_PACK = new SingleUseVG(
			"Weapon Part Pack", 							// Name
			"Get 6 random weapon parts",					// Description
			"DMS_IAP_WEAPONS_PACK",						// Item ID
			new PurchaseWithMarket(DMS_IAP_WEAPONS_PACK_ID, 0.99) // Purchase type
		);
		
		/// <summary>
		/// Bought once through the market and then owned, like the complete pack.
		/// </summary>
		public static VirtualGood DMS_IAP_PHARSITE_PACK = new LifetimeVG(
			"Pharsite's Master Cache", 						// Name
			"Pharsite's Master Cache",						// Description
			"DMS_IAP_PHARSITE_PACK",						// Item ID
			new PurchaseWithMarket(DMS_IAP_PHARSITE_PACK_ID, 1.99) // Purchase type
		);

		/// <summary>
		/// Each weapon, equipment piece and consumable below comes as a SHARDS and a GOLD entry
		/// that pass the same item ID, so the store tracks one balance and one equip state under
		/// that ID whichever entry is read. The CATEGORY equipping model means equipping one item
		/// unequips any other item of the same category.
		/// </summary>
		public static VirtualGood DMS_WEAPON_CURSED_KATANA_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Katana", 								// Name
			"Cursed Katana", 								// Description
			DMS_WEAPON_CURSED_KATANA_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		/// <summary>
		/// Same item ID as the shards entry above. Only the purchase currency and amount differ. A
		/// price of 0 here and in the shards entry makes the item free in both currencies.
		/// </summary>
		public static VirtualGood DMS_WEAPON_CURSED_KATANA_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Katana", 								// Name
			"Cursed Katana", 								// Description
			DMS_WEAPON_CURSED_KATANA_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CURSED_STAFF_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Staff", 								// Name
			"Cursed Staff", 								// Description
			DMS_WEAPON_CURSED_STAFF_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CURSED_STAFF_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Staff", 								// Name
			"Cursed Staff", 								// Description
			DMS_WEAPON_CURSED_STAFF_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CURSED_AXE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Axe", 								// Name
			"Cursed Axe", 								// Description
			DMS_WEAPON_CURSED_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CURSED_AXE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Cursed Axe", 								// Name
			"Cursed Axe", 								// Description
			DMS_WEAPON_CURSED_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		/// <summary>
		/// The shards to gold rate for weapons is about 200 to 1 (2500 shards against 12 gold here,
		/// about 208 to 1).
		/// </summary>
		public static VirtualGood DMS_WEAPON_HELLFIRE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Hellfire", 									// Name
			"Hellfire", 									// Description
			DMS_WEAPON_HELLFIRE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 2500) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_HELLFIRE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Hellfire", 									// Name
			"Hellfire", 									// Description
			DMS_WEAPON_HELLFIRE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 12) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_TAKEDAS_SPEAR_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Takeda's Spear", 								// Name
			"Takeda's Spear", 								// Description
			DMS_WEAPON_TAKEDAS_SPEAR_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 2500) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_TAKEDAS_SPEAR_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Takeda's Spear", 								// Name
			"Takeda's Spear", 								// Description
			DMS_WEAPON_TAKEDAS_SPEAR_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 12) // Purchase type
		);
		/// <summary>
		/// 1000 shards against 5 gold, 200 to 1.
		/// </summary>
		public static VirtualGood DMS_WEAPON_QUEENS_STAFF_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Queen's Staff", 								// Name
			"Queen's Staff", 								// Description
			DMS_WEAPON_QUEENS_STAFF_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_QUEENS_STAFF_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Queen's Staff", 								// Name
			"Queen's Staff", 								// Description
			DMS_WEAPON_QUEENS_STAFF_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNIGHTS_SWORD_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Knight's Sword", 								// Name
			"Knight's Sword", 								// Description
			DMS_WEAPON_KNIGHTS_SWORD_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNIGHTS_SWORD_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Knight's Sword", 								// Name
			"Knight's Sword", 								// Description
			DMS_WEAPON_KNIGHTS_SWORD_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_ROOKS_AXE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Rook's Axe", 									// Name
			"Rook's Axe", 									// Description
			DMS_WEAPON_ROOKS_AXE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_ROOKS_AXE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Rook's Axe", 									// Name
			"Rook's Axe", 									// Description
			DMS_WEAPON_ROOKS_AXE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		/// <summary>
		/// 5000 shards against 25 gold, 200 to 1.
		/// </summary>
		public static VirtualGood DMS_WEAPON_MASAMUNE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Masamune", 									// Name
			"Masamune", 									// Description
			DMS_WEAPON_MASAMUNE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 5000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_MASAMUNE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Masamune", 									// Name
			"Masamune", 									// Description
			DMS_WEAPON_MASAMUNE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 25) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CADUCEUS_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Caduceus", 									// Name
			"Caduceus", 									// Description
			DMS_WEAPON_CADUCEUS_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 5000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_CADUCEUS_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Caduceus", 									// Name
			"Caduceus", 									// Description
			DMS_WEAPON_CADUCEUS_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 25) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_PIPISTRELLE_AXE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pipistrelle Axe", 								// Name
			"Pipistrelle Axe", 								// Description
			DMS_WEAPON_PIPISTRELLE_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 5000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_PIPISTRELLE_AXE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pipistrelle Axe", 								// Name
			"Pipistrelle Axe", 								// Description
			DMS_WEAPON_PIPISTRELLE_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 25) // Purchase type
		);
		/// <summary>
		/// 8000 shards against 40 gold, 200 to 1.
		/// </summary>
		public static VirtualGood DMS_WEAPON_VORPAL_BLADE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Vorpal Blade", 								// Name
			"Vorpal Blade", 								// Description
			DMS_WEAPON_VORPAL_BLADE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 8000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_VORPAL_BLADE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Vorpal Blade", 								// Name
			"Vorpal Blade", 								// Description
			DMS_WEAPON_VORPAL_BLADE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 40) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_SHINIGAMI_STAFF_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Shinigami's Staff", 								// Name
			"Shinigami's Staff", 								// Description
			DMS_WEAPON_SHINIGAMI_STAFF_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 8000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_SHINIGAMI_STAFF_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Shinigami's Staff", 								// Name
			"Shinigami's Staff", 								// Description
			DMS_WEAPON_SHINIGAMI_STAFF_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 40) // Purchase type
		);
		/// <summary>
		/// 10000 shards against 50 gold, 200 to 1.
		/// </summary>
		public static VirtualGood DMS_WEAPON_KNEERSITE_KATANA_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Katana", 							// Name
			"Kneersite's Katana", 							// Description
			DMS_WEAPON_KNEERSITE_KATANA_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 10000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNEERSITE_KATANA_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Katana", 							// Name
			"Kneersite's Katana", 							// Description
			DMS_WEAPON_KNEERSITE_KATANA_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 50) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNEERSITE_STAFF_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Staff", 							// Name
			"Kneersite's Staff", 							// Description
			DMS_WEAPON_KNEERSITE_STAFF_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 10000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNEERSITE_STAFF_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Staff", 							// Name
			"Kneersite's Staff", 							// Description
			DMS_WEAPON_KNEERSITE_STAFF_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 50) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNEERSITE_AXE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Axe", 								// Name
			"Kneersite's Axe", 								// Description
			DMS_WEAPON_KNEERSITE_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 10000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_KNEERSITE_AXE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kneersite's Axe", 								// Name
			"Kneersite's Axe", 								// Description
			DMS_WEAPON_KNEERSITE_AXE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 50) // Purchase type
		);
		/// <summary>
		/// The top weapon tier: 20000 shards against 100 gold, 200 to 1.
		/// </summary>
		public static VirtualGood DMS_WEAPON_GAMBLERS_AXE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Gambler's Axe", 								// Name
			"Gambler's Axe", 								// Description
			DMS_WEAPON_GAMBLERS_AXE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 20000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_GAMBLERS_AXE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Gambler's Axe", 								// Name
			"Gambler's Axe", 								// Description
			DMS_WEAPON_GAMBLERS_AXE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 100) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_DEADMANS_BLADE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Deadman's Blade", 								// Name
			"Deadman's Blade", 								// Description
			DMS_WEAPON_DEADMANS_BLADE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 20000) // Purchase type
		);
		public static VirtualGood DMS_WEAPON_DEADMANS_BLADE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Deadman's Blade", 								// Name
			"Deadman's Blade", 								// Description
			DMS_WEAPON_DEADMANS_BLADE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 100) // Purchase type
		);
		
		/// <summary>
		/// Weapons from here on have only a gold price, so they cannot be bought with shards.
		/// </summary>
		public static VirtualGood DMS_WEAPON_KUNASAGI = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Kunasagi", 									// Name
			"Kunasagi", 								// Description
			DMS_WEAPON_KUNASAGI_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 15) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_MASAKARI = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Masakari", 									// Name
			"Masakari", 									// Description
			DMS_WEAPON_MASAKARI_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 15) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_AMENONUBOKO = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Amenonuhoko ", 								// Name
			"Amenonuhoko ", 								// Description
			DMS_WEAPON_AMENONUBOKO_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 15) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_PHARSITES_SWORD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pharsite's Sword", 							// Name
			"Pharsite's Sword", 							// Description
			DMS_WEAPON_PHARSITES_SWORD_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 30) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_PHARSITES_AXE = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pharsite's Axe", 								// Name
			"Pharsite's Axe", 								// Description
			DMS_WEAPON_PHARSITES_AXE_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 30) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_PHARSITES_SPEAR = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pharsite's Spear ", 							// Name
			"Pharsite's Spear", 							// Description
			DMS_WEAPON_PHARSITES_SPEAR_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 30) // Purchase type
		);
		
		/// <summary>
		/// The three Tengu pieces share the highest gold-only weapon price, 60.
		/// </summary>
		public static VirtualGood DMS_WEAPON_TENGU_ARM = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Tengu Arm", 									// Name
			"Tengu Arm", 									// Description
			DMS_WEAPON_TENGU_ARM_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 60) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_TENGU_WING = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Tengu Wing", 									// Name
			"Tengu Wing", 									// Description
			DMS_WEAPON_TENGU_WING_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 60) // Purchase type
		);
		
		public static VirtualGood DMS_WEAPON_TENGU_LEG = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Tengu Leg ", 									// Name
			"Tengu Leg", 									// Description
			DMS_WEAPON_TENGU_LEG_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 60) // Purchase type
		);
		
		/// <summary>
		/// Gems are bought with gold at a price of 0, so a purchase spends no gold.
		/// </summary>
		public static VirtualGood DMS_GEM_RUBY = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ruby ", 										// Name
			"Ruby", 										// Description
			DMS_GEM_RUBY_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_GEM_AMETHYST = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Amethyst ", 									// Name
			"Amethyst", 									// Description
			DMS_GEM_AMETHYST_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_GEM_TOPAZ = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Topaz ", 										// Name
			"Topaz", 										// Description
			DMS_GEM_TOPAZ_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 0) // Purchase type
		);
		
		/// <summary>
		/// Consumables are SingleUseVG, so each purchase adds one use. 40 shards against 1 gold is
		/// 40 to 1, a much cheaper shard rate than for weapons.
		/// </summary>
		public static VirtualGood DMS_CONSUME_SECOND_CHANCE_SHARDS = new SingleUseVG(
			"Second Chance", 								// Name
			"Second Chance",								// Description
			DMS_CONSUME_SECOND_CHANCE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 40) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_SECOND_CHANCE_GOLD = new SingleUseVG(
			"Second Chance", 								// Name
			"Second Chance",								// Description
			DMS_CONSUME_SECOND_CHANCE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 1) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_TREAD_LIGHTLY_SHARDS = new SingleUseVG(
			"Tread Lightly", 								// Name
			"Tread Lightly",								// Description
			DMS_CONSUME_TREAD_LIGHTLY_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 40) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_TREAD_LIGHTLY_GOLD = new SingleUseVG(
			"Tread Lightly", 								// Name
			"Tread Lightly",								// Description
			DMS_CONSUME_TREAD_LIGHTLY_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 1) // Purchase type
		);
		/// <summary>
		/// 60 shards against 2 gold, 30 to 1.
		/// </summary>
		public static VirtualGood DMS_CONSUME_CRITICAL_STRIKING_SHARDS = new SingleUseVG(
			"Critical Striking", 							// Name
			"Critical Striking",							// Description
			DMS_CONSUME_CRITICAL_STRIKING_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 60) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_CRITICAL_STRIKING_GOLD = new SingleUseVG(
			"Critical Striking", 							// Name
			"Critical Striking",							// Description
			DMS_CONSUME_CRITICAL_STRIKING_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 2) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_PLANNED_APPROACH_SHARDS = new SingleUseVG(
			"Planned Approach", 							// Name
			"Planned Approach",								// Description
			DMS_CONSUME_PLANNED_APPROACH_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 60) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_PLANNED_APPROACH_GOLD = new SingleUseVG(
			"Planned Approach", 							// Name
			"Planned Approach",								// Description
			DMS_CONSUME_PLANNED_APPROACH_ID,				// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 2) // Purchase type
		);
		/// <summary>
		/// 100 shards against 4 gold, 25 to 1.
		/// </summary>
		public static VirtualGood DMS_CONSUME_METAL_DETECTOR_SHARDS = new SingleUseVG(
			"Metal Detector", 								// Name
			"Metal Detector",								// Description
			DMS_CONSUME_METAL_DETECTOR_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 100) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_METAL_DETECTOR_GOLD = new SingleUseVG(
			"Metal Detector", 								// Name
			"Metal Detector",								// Description
			DMS_CONSUME_METAL_DETECTOR_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 4) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_NINJA_START_SHARDS = new SingleUseVG(
			"Ninja Start", 									// Name
			"Ninja Start",									// Description
			DMS_CONSUME_NINJA_START_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 60) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_NINJA_START_GOLD = new SingleUseVG(
			"Ninja Start", 									// Name
			"Ninja Start",									// Description
			DMS_CONSUME_NINJA_START_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 3) // Purchase type
		);
		/// <summary>
		/// 40 shards against 3 gold, about 13 to 1.
		/// </summary>
		public static VirtualGood DMS_CONSUME_RIPOSTE_SHARDS = new SingleUseVG(
			"Riposte", 										// Name
			"Riposte",										// Description
			DMS_CONSUME_RIPOSTE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 40) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_RIPOSTE_GOLD = new SingleUseVG(
			"Riposte", 										// Name
			"Riposte",										// Description
			DMS_CONSUME_RIPOSTE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 3) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_SHARPENED_EDGE_SHARDS = new SingleUseVG(
			"Sharpened Edge", 								// Name
			"Sharpened Edge",								// Description
			DMS_CONSUME_SHARPENED_EDGE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 100) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_SHARPENED_EDGE_GOLD = new SingleUseVG(
			"Sharpened Edge", 								// Name
			"Sharpened Edge",								// Description
			DMS_CONSUME_SHARPENED_EDGE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_QUICKEN_PACE_SHARDS = new SingleUseVG(
			"Quicken Pace", 								// Name
			"Quicken Pace",									// Description
			DMS_CONSUME_QUICKEN_PACE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 100) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_QUICKEN_PACE_GOLD = new SingleUseVG(
			"Quicken Pace", 								// Name
			"Quicken Pace",									// Description
			DMS_CONSUME_QUICKEN_PACE_ID,					// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 4) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_ON_POINT_SHARDS = new SingleUseVG(
			"On Point", 									// Name
			"On Point",										// Description
			DMS_CONSUME_ON_POINT_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 100) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_ON_POINT_GOLD = new SingleUseVG(
			"On Point", 									// Name
			"On Point",										// Description
			DMS_CONSUME_ON_POINT_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		/// <summary>
		/// 60 shards against 1 gold, 60 to 1.
		/// </summary>
		public static VirtualGood DMS_CONSUME_KNIGHT_OATH_SHARDS = new SingleUseVG(
			"Knight's Oath", 								// Name
			"Knight's Oath",								// Description
			DMS_CONSUME_KNIGHT_OATH_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 60) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_KNIGHT_OATH_GOLD = new SingleUseVG(
			"Knight's Oath", 								// Name
			"Knight's Oath",								// Description
			DMS_CONSUME_KNIGHT_OATH_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 1) // Purchase type
		);
		public static VirtualGood DMS_CONSUME_CHOJI_OIL_SHARDS = new SingleUseVG(
			"Choji Oil", 									// Name
			"Choji Oil", 									// Description
			DMS_CONSUME_CHOJI_OIL_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 100) // Purchase type
		);
		
		public static VirtualGood DMS_CONSUME_CHOJI_OIL_GOLD = new SingleUseVG(
			"Choji Oil", 									// Name
			"Choji Oil", 									// Description
			DMS_CONSUME_CHOJI_OIL_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		/// <summary>
		/// Equipment prices keep a fixed 100 to 1 shards to gold rate: 200 shards or 2 gold here.
		/// </summary>
		public static VirtualGood DMS_EQUIPMENT_ARMOUR_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Samurai Armour", 								// Name
			"Samurai Armour", 								// Description
			DMS_EQUIPMENT_ARMOUR_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 200) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_ARMOUR_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Samurai Armour", 								// Name
			"Samurai Armour", 								// Description
			DMS_EQUIPMENT_ARMOUR_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 2) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CAT_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Beckoning Cat", 								// Name
			"Beckoning Cat", 								// Description
			DMS_EQUIPMENT_CAT_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 200) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CAT_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Beckoning Cat", 								// Name
			"Beckoning Cat", 								// Description
			DMS_EQUIPMENT_CAT_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 2) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_WHETSTONE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Whetstone", 									// Name
			"Whetstone", 									// Description
			DMS_EQUIPMENT_WHETSTONE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 500) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_WHETSTONE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Whetstone", 									// Name
			"Whetstone", 									// Description
			DMS_EQUIPMENT_WHETSTONE_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 5) // Purchase type
		);
		/// <summary>
		/// 1000 shards or 10 gold, 100 to 1.
		/// </summary>
		public static VirtualGood DMS_EQUIPMENT_GLOVES_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Forging Gloves", 								// Name
			"Forging Gloves", 								// Description
			DMS_EQUIPMENT_GLOVES_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_GLOVES_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Forging Gloves", 								// Name
			"Forging Gloves", 								// Description
			DMS_EQUIPMENT_GLOVES_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 10) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CHAIN_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Iron Chain", 									// Name
			"Iron Chain", 									// Description
			DMS_EQUIPMENT_CHAIN_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1500) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CHAIN_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Iron Chain", 									// Name
			"Iron Chain", 									// Description
			DMS_EQUIPMENT_CHAIN_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 15) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_TEA_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ceremonial Tea", 								// Name
			"Ceremonial Tea", 								// Description
			DMS_EQUIPMENT_TEA_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 2000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_TEA_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ceremonial Tea", 								// Name
			"Ceremonial Tea", 								// Description
			DMS_EQUIPMENT_TEA_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 20) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CACHE_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Cache", 									// Name
			"Ninja Cache", 									// Description
			DMS_EQUIPMENT_CACHE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 2000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CACHE_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Cache", 									// Name
			"Ninja Cache", 									// Description
			DMS_EQUIPMENT_CACHE_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 20) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_ORDERS_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Emperor's Orders", 							// Name
			"Emperor's Orders", 							// Description
			DMS_EQUIPMENT_ORDERS_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 4000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_ORDERS_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Emperor's Orders", 							// Name
			"Emperor's Orders", 							// Description
			DMS_EQUIPMENT_ORDERS_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 40) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CLAWS_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Claws", 									// Name
			"Ninja Claws", 									// Description
			DMS_EQUIPMENT_CLAWS_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 4000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_CLAWS_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Claws", 									// Name
			"Ninja Claws", 									// Description
			DMS_EQUIPMENT_CLAWS_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 40) // Purchase type
		);
		/// <summary>
		/// 5000 shards or 50 gold, 100 to 1.
		/// </summary>
		public static VirtualGood DMS_EQUIPMENT_SHOGUN_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Shogun Sword", 								// Name
			"Shogun Sword", 								// Description
			DMS_EQUIPMENT_SHOGUN_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 5000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_SHOGUN_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Shogun Sword", 								// Name
			"Shogun Sword", 								// Description
			DMS_EQUIPMENT_SHOGUN_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 50) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_SHIELD_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Knight's Shield", 								// Name
			"Knight's Shield", 								// Description
			DMS_EQUIPMENT_SHIELD_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 200) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_SHIELD_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Knight's Shield", 								// Name
			"Knight's Shield", 								// Description
			DMS_EQUIPMENT_SHIELD_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 2) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_PENDANT_SHARDS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pharsite's Pendant", 							// Name
			"Pharsite's Pendant", 							// Description
			DMS_EQUIPMENT_PENDANT_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 4000) // Purchase type
		);
		public static VirtualGood DMS_EQUIPMENT_PENDANT_GOLD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Pharsite's Pendant", 							// Name
			"Pharsite's Pendant", 							// Description
			DMS_EQUIPMENT_PENDANT_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 40) // Purchase type
		);
		/// <summary>
		/// Each hat has a single price in one currency, unlike the paired weapon and equipment
		/// entries above. Ninja Cowl can only be bought with shards.
		/// </summary>
		public static VirtualGood DMS_HAT_NINJA_COWL = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Cowl", 									// Name
			"Ninja Cowl", 									// Description
			DMS_HAT_NINJA_COWL_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 1000) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_WARPAINT = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Warpaint", 									// Name
			"Warpaint", 									// Description
			DMS_HAT_WARPAINT_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 5000) // Purchase type
		);
		
		/// <summary>
		/// Gold only, 20.
		/// </summary>
		public static VirtualGood DMS_HAT_SAMURAI = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Samurai Helmet", 								// Name
			"Samurai Helmet", 								// Description
			DMS_HAT_SAMURAI_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 20) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_DRAGON = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Dragon's Head", 								// Name
			"Dragon's Head", 								// Description
			DMS_HAT_DRAGON_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 10000) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_HEADBAND = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Ninja Headband", 								// Name
			"Ninja Headband", 								// Description
			DMS_HAT_NINJA_HEADBAND_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 50) // Purchase type
		);
		
		/// <summary>
		/// A price of 0 shards makes this hat free to acquire. The same holds for every other hat
		/// here priced at 0.
		/// </summary>
		public static VirtualGood DMS_HAT_HEADPHONES = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Welvovia Headphones", 						// Name
			"Welvovia Headphones", 						// Description
			DMS_HAT_HEADPHONES_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_MOHAWK = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Mohawk", 										// Name
			"Mohawk", 										// Description
			DMS_HAT_MOHAWK_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_HAIR = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Hair", 										// Name
			"Hair", 										// Description
			DMS_HAT_HAIR_ID,								// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_KNIGHT_HELMET = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Knight Helmet", 								// Name
			"Knight Helmet", 								// Description
			DMS_HAT_KNIGHT_HELMET_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 10) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_MASTER_HOOD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Master's Hood", 								// Name
			"Master's Hood", 								// Description
			DMS_HAT_MASTER_HOOD_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_TIGER_HEAD = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Tiger's Head", 								// Name
			"Tiger's Head", 								// Description
			DMS_HAT_TIGER_HEAD_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 60) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_DEMON_MASK = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Demon Mask", 								// Name
			"Demon", 									// Description
			DMS_HAT_DEMON_MASK_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_HEADLESS = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Headless", 								// Name
			"Headless", 									// Description
			DMS_HAT_HEADLESS_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_GOLD_ID, 70) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_FUTURE_SHINOBI = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Future Shinobi", 								// Name
			"Future Shinobi", 								// Description
			DMS_HAT_FUTURE_SHINOBI_ID,						// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 10000) // Purchase type
		);
		
		public static VirtualGood DMS_HAT_JINGASA = new EquippableVG(
			EquippableVG.EquippingModel.CATEGORY,			// Equipping model
			"Jingasa", 								// Name
			"Jingasa", 									// Description
			DMS_HAT_JINGASA_ID,							// Item ID
			new PurchaseWithVirtualItem(DMS_CURRENCY_SHARDS_ID, 0) // Purchase type
		);
		
		/// <summary>
		/// Categories hold item ID strings, not the good objects. Every ID listed here must belong
		/// to a good returned by GetGoods, and under the CATEGORY model an equippable good must sit
		/// in exactly one category.
		/// </summary>
		public static VirtualCategory DMS_CATEGORY_CONSUMABLE = new VirtualCategory(
			"Consumables", new List<string>(new string[] { 	DMS_CONSUME_SECOND_CHANCE_ID,
			 											DMS_CONSUME_TREAD_LIGHTLY_ID,
														DMS_CONSUME_CRITICAL_STRIKING_ID,
														DMS_CONSUME_PLANNED_APPROACH_ID,
														DMS_CONSUME_METAL_DETECTOR_ID,
														DMS_CONSUME_NINJA_START_ID, 
														DMS_CONSUME_RIPOSTE_ID, 
														DMS_CONSUME_SHARPENED_EDGE_ID,
														DMS_CONSUME_QUICKEN_PACE_ID, 
														DMS_CONSUME_ON_POINT_ID, 
														DMS_CONSUME_KNIGHT_OATH_ID,
														DMS_CONSUME_CHOJI_OIL_ID})
		);
		
		public static VirtualCategory DMS_CATEGORY_EQUIPMENT = new VirtualCategory(
			"Equipment", new List<string>(new string[] {	DMS_EQUIPMENT_ARMOUR_ID, 
															DMS_EQUIPMENT_CAT_ID, 
															DMS_EQUIPMENT_WHETSTONE_ID,
															DMS_EQUIPMENT_GLOVES_ID,
															DMS_EQUIPMENT_CHAIN_ID,
															DMS_EQUIPMENT_TEA_ID,
															DMS_EQUIPMENT_CACHE_ID, 
															DMS_EQUIPMENT_ORDERS_ID, 
															DMS_EQUIPMENT_CLAWS_ID, 
															DMS_EQUIPMENT_SHOGUN_ID, 
															DMS_EQUIPMENT_SHIELD_ID, 
															DMS_EQUIPMENT_PENDANT_ID})
		);
		
		public static VirtualCategory DMS_CATEGORY_HATS = new VirtualCategory(
			"Hats", new List<string>(new string[] {	DMS_HAT_NINJA_COWL_ID, 
														DMS_HAT_WARPAINT_ID, 
														DMS_HAT_SAMURAI_ID, 
														DMS_HAT_DRAGON_ID, 
														DMS_HAT_NINJA_HEADBAND_ID, 
														DMS_HAT_HEADPHONES_ID, 
														DMS_HAT_MOHAWK_ID, 
														DMS_HAT_HAIR_ID, 
														DMS_HAT_KNIGHT_HELMET_ID, 
														DMS_HAT_MASTER_HOOD_ID, 
														DMS_HAT_TIGER_HEAD_ID, 
														DMS_HAT_DEMON_MASK_ID, 
														DMS_HAT_HEADLESS_ID, 
														DMS_HAT_FUTURE_SHINOBI_ID, 
														DMS_HAT_JINGASA_ID})
		);
		
		public static VirtualCategory DMS_CATEGORY_WEAPONS = new VirtualCategory(
			"Weapons", new List<string>(new string[] { DMS_WEAPON_CURSED_KATANA_ID,
														DMS_WEAPON_CURSED_STAFF_ID, 
														DMS_WEAPON_CURSED_AXE_ID, 
														DMS_WEAPON_HELLFIRE_ID, 
														DMS_WEAPON_TAKEDAS_SPEAR_ID, 
														DMS_WEAPON_QUEENS_STAFF_ID, 
														DMS_WEAPON_KNIGHTS_SWORD_ID, 
														DMS_WEAPON_ROOKS_AXE_ID, 
														DMS_WEAPON_CADUCEUS_ID, 
														DMS_WEAPON_PIPISTRELLE_AXE_ID, 
														DMS_WEAPON_VORPAL_BLADE_ID, 
														DMS_WEAPON_SHINIGAMI_STAFF_ID, 
														DMS_WEAPON_MASAMUNE_ID, 
														DMS_WEAPON_KNEERSITE_KATANA_ID,
														DMS_WEAPON_KNEERSITE_STAFF_ID, 
														DMS_WEAPON_KNEERSITE_AXE_ID, 
														DMS_WEAPON_GAMBLERS_AXE_ID, 
														DMS_WEAPON_DEADMANS_BLADE_ID,  
														DMS_WEAPON_KUNASAGI_ID, 
														DMS_WEAPON_MASAKARI_ID, 
														DMS_WEAPON_AMENONUBOKO_ID, 
														DMS_WEAPON_PHARSITES_SPEAR_ID,
														DMS_WEAPON_PHARSITES_AXE_ID, 
														DMS_WEAPON_PHARSITES_SWORD_ID, 
														DMS_WEAPON_TENGU_ARM_ID, 
														DMS_WEAPON_TENGU_LEG_ID, 
														DMS_WEAPON_TENGU_WING_ID})
		);
		
		/// <summary>
		/// Gem IDs, each matching a gold-priced good defined above.
		/// </summary>
		public static VirtualCategory DMS_CATEGORY_GEMS = new VirtualCategory(
			"Gems", new List<string>(new string[] {	DMS_GEM_RUBY_ID, 
														DMS_GEM_AMETHYST_ID, 
														DMS_GEM_TOPAZ_ID})
		);

		/** IDs **/

		// Virtual Currencies
		public const string DMS_CURRENCY_GOLD_ID = "DMS_CURRENCY_GOLD";
		/// <summary>
		/// These ID strings are the keys balances are saved under. Renaming one strands any balance
		/// saved under the old string.
		/// </summary>
		public const string DMS_CURRENCY_SHARDS_ID = "DMS_CURRENCY_SHARDS";
		
		// Score functions as a currency so it can be treated as similar to shards and gold.
		// Should not be awarded or subtracted through VirtualCurrencyStorage.Add() or Remove() and instead only
		// be manipulated by the rest of the game by calling SetScore().
		public const string DMS_SCORE_ID = "DMS_SCORE";
		
		// IAPs
		
		// Currency Packs
		public const string DMS_IAP_GOLD_25_ID = "deadmansswitch_gold_25"; 
		/// <summary>
		/// Market product IDs must match the products set up in the app stores exactly.
		/// </summary>
		public const string DMS_IAP_GOLD_60_ID = "deadmansswitch_gold_60"; 
		/// <summary>
		/// Same rule as the other pack product IDs.
		/// </summary>
		public const string DMS_IAP_GOLD_150_ID = "deadmansswitch_gold_150"; 
		
		// Packs
		public const string DMS_IAP_COMPLETE_PACK_ID = "deadmansswitch_complete_pack"; 	// Unlocks all weapons
		/// <summary>
		/// Unlike the other entries here, this is a local item ID and not a market product ID. The
		/// revive good is paid in gold.
		/// </summary>
		public const string DMS_REVIVE_ID = "DMS_REVIVE"; 								// Revives player when they run out of souls
		/// <summary>
		/// Market product ID for the Pharsite pack.
		/// </summary>
		public const string DMS_IAP_PHARSITE_PACK_ID = "deadmansswitch_pharsite_pack"; 	// Unlocks the Pharsite's Equipment, Hat, and Weapons
		/// <summary>
		/// Market product ID for the gem pack.
		/// </summary>
		public const string DMS_IAP_GEM_PACK_ID = "deadmansswitch_gem_pack"; 			// Gives a single gem ofeach type
		/// <summary>
		/// Market product ID for the weapon part pack.
		/// </summary>
		public const string DMS_IAP_WEAPONS_PACK_ID = "deadmansswitch_weapon_pack"; 	// Gives 6 random weapon parts
		
		// Weapons
		public const string DMS_WEAPON_CURSED_KATANA_ID = "DMS_WEAPON_CURSED_KATANA"; 
		/// <summary>
		/// The weapon IDs below are shared by both the shards and gold entries of each weapon.
		/// </summary>
		public const string DMS_WEAPON_CURSED_STAFF_ID = "DMS_WEAPON_CURSED_STAFF";
		public const string DMS_WEAPON_CURSED_AXE_ID = "DMS_WEAPON_CURSED_AXE";
		/// <summary>
		/// Used by the weapons category and by both Hellfire entries.
		/// </summary>
		public const string DMS_WEAPON_HELLFIRE_ID = "DMS_WEAPON_HELLFIRE";
		public const string DMS_WEAPON_TAKEDAS_SPEAR_ID = "DMS_WEAPON_TAKEDAS_SPEAR";
		public const string DMS_WEAPON_KNIGHTS_SWORD_ID = "DMS_WEAPON_KNIGHTS_SWORD";
		public const string DMS_WEAPON_QUEENS_STAFF_ID = "DMS_WEAPON_QUEENS_STAFF";
		public const string DMS_WEAPON_ROOKS_AXE_ID = "DMS_WEAPON_ROOKS_AXE";
		public const string DMS_WEAPON_MASAMUNE_ID = "DMS_WEAPON_MASAMUNE";
		public const string DMS_WEAPON_PIPISTRELLE_AXE_ID = "DMS_WEAPON_PIPISTRELLE_AXE";
		public const string DMS_WEAPON_CADUCEUS_ID = "DMS_WEAPON_CADUCEUS";
		public const string DMS_WEAPON_VORPAL_BLADE_ID = "DMS_WEAPON_VORPAL_BLADE";
		public const string DMS_WEAPON_SHINIGAMI_STAFF_ID = "DMS_WEAPON_SHINIGAMI_STAFF";
		public const string DMS_WEAPON_KNEERSITE_KATANA_ID = "DMS_WEAPON_KNEERSITE_KATANA";
		public const string DMS_WEAPON_KNEERSITE_STAFF_ID = "DMS_WEAPON_KNEERSITE_STAFF";
		public const string DMS_WEAPON_KNEERSITE_AXE_ID = "DMS_WEAPON_KNEERSITE_AXE";
		public const string DMS_WEAPON_GAMBLERS_AXE_ID = "DMS_WEAPON_GAMBLERS_AXE";
		public const string DMS_WEAPON_DEADMANS_BLADE_ID = "DMS_WEAPON_DEADMANS_BLADE";
		/// <summary>
		/// The gold-only weapons below each have one good, so each ID is used by one good only.
		/// </summary>
		public const string DMS_WEAPON_KUNASAGI_ID = "DMS_WEAPON_KUNASAGI";
		public const string DMS_WEAPON_MASAKARI_ID = "DMS_WEAPON_MASAKARI";
		public const string DMS_WEAPON_AMENONUBOKO_ID = "DMS_WEAPON_AMENONUBOKO";
		public const string DMS_WEAPON_PHARSITES_SWORD_ID = "DMS_WEAPON_PHARSITES_SWORD";
		public const string DMS_WEAPON_PHARSITES_AXE_ID = "DMS_WEAPON_PHARSITES_AXE";
		public const string DMS_WEAPON_PHARSITES_SPEAR_ID = "DMS_WEAPON_PHARSITES_SPEAR";
		public const string DMS_WEAPON_TENGU_ARM_ID = "DMS_WEAPON_TENGU_ARM";
		public const string DMS_WEAPON_TENGU_WING_ID = "DMS_WEAPON_TENGU_WING";
		public const string DMS_WEAPON_TENGU_LEG_ID = "DMS_WEAPON_TENGU_LEG";
		
		//Gems
		public const string DMS_GEM_RUBY_ID = "DMS_GEM_RUBY";
		/// <summary>
		/// Referenced by the gems category and the matching gem good.
		/// </summary>
		public const string DMS_GEM_AMETHYST_ID = "DMS_GEM_AMETHYST";
		public const string DMS_GEM_TOPAZ_ID = "DMS_GEM_TOPAZ";
		
		//Equipment
		public const string DMS_EQUIPMENT_ARMOUR_ID = "DMS_EQUIPMENT_ARMOUR";
		/// <summary>
		/// The equipment IDs below are shared by each item's shards and gold entries.
		/// </summary>
		public const string DMS_EQUIPMENT_CAT_ID = "DMS_EQUIPMENT_CAT";
		public const string DMS_EQUIPMENT_WHETSTONE_ID = "DMS_EQUIPMENT_WHETSTONE";
		public const string DMS_EQUIPMENT_GLOVES_ID = "DMS_EQUIPMENT_GLOVES";
		public const string DMS_EQUIPMENT_CHAIN_ID = "DMS_EQUIPMENT_CHAIN";
		public const string DMS_EQUIPMENT_TEA_ID = "DMS_EQUIPMENT_TEA";
		public const string DMS_EQUIPMENT_CACHE_ID = "DMS_EQUIPMENT_CACHE";
		public const string DMS_EQUIPMENT_ORDERS_ID = "DMS_EQUIPMENT_ORDERS";
		public const string DMS_EQUIPMENT_CLAWS_ID = "DMS_EQUIPMENT_CLAWS";
		public const string DMS_EQUIPMENT_SHOGUN_ID = "DMS_EQUIPMENT_SHOGUN";
		public const string DMS_EQUIPMENT_SHIELD_ID = "DMS_EQUIPMENT_SHIELD";
		public const string DMS_EQUIPMENT_PENDANT_ID = "DMS_EQUIPMENT_PENDANT";
		
		//Consumables
		public const string DMS_CONSUME_SECOND_CHANCE_ID = "DMS_CONSUME_SECOND_CHANCE";
		/// <summary>
		/// The consumable IDs below are shared by each item's shards and gold entries.
		/// </summary>
		public const string DMS_CONSUME_TREAD_LIGHTLY_ID = "DMS_CONSUME_TREAD_LIGHTLY";
		public const string DMS_CONSUME_CRITICAL_STRIKING_ID = "DMS_CONSUME_CRITICAL_STRIKING";
		public const string DMS_CONSUME_PLANNED_APPROACH_ID = "DMS_CONSUME_PLANNED_APPROACH";
		public const string DMS_CONSUME_METAL_DETECTOR_ID = "DMS_CONSUME_METAL_DETECTOR";
		public const string DMS_CONSUME_NINJA_START_ID = "DMS_CONSUME_NINJA_START";
		public const string DMS_CONSUME_RIPOSTE_ID = "DMS_CONSUME_RIPOSTE";
		public const string DMS_CONSUME_SHARPENED_EDGE_ID = "DMS_CONSUME_SHARPENED_EDGE";
		public const string DMS_CONSUME_QUICKEN_PACE_ID = "DMS_CONSUME_QUICKEN_PACE";
		public const string DMS_CONSUME_ON_POINT_ID = "DMS_CONSUME_ON_POINT";
		public const string DMS_CONSUME_KNIGHT_OATH_ID = "DMS_CONSUME_KNIGHT_OATH";
		/// <summary>
		/// The last consumable ID; the consumables category lists all twelve.
		/// </summary>
		public const string DMS_CONSUME_CHOJI_OIL_ID = "DMS_CONSUME_CHOJI_OIL";

		//Hats
		public const string DMS_HAT_NINJA_COWL_ID = "DMS_HAT_NINJA_COWL";
		/// <summary>
		/// The hat IDs below each belong to exactly one good.
		/// </summary>
		public const string DMS_HAT_WARPAINT_ID = "DMS_HAT_WARPAINT";
		public const string DMS_HAT_SAMURAI_ID = "DMS_HAT_SAMURAI";
		public const string DMS_HAT_DRAGON_ID = "DMS_HAT_DRAGON";
		/// <summary>
		/// The field name differs from the good's name, DMS_HAT_HEADBAND, which uses this ID.
		/// </summary>
		public const string DMS_HAT_NINJA_HEADBAND_ID = "DMS_HAT_NINJA_HEADBAND";
		public const string DMS_HAT_HEADPHONES_ID = "DMS_HAT_HEADPHONES";
		public const string DMS_HAT_MOHAWK_ID = "DMS_HAT_MOHAWK";
		public const string DMS_HAT_HAIR_ID = "DMS_HAT_HAIR";
		public const string DMS_HAT_KNIGHT_HELMET_ID = "DMS_HAT_KNIGHT_HELMET";
		public const string DMS_HAT_FUTURE_SHINOBI_ID = "DMS_HAT_FUTURE_SHINOBI";
		public const string DMS_HAT_DEMON_MASK_ID = "DMS_HAT_DEMON_MASK";
		public const string DMS_HAT_TIGER_HEAD_ID = "DMS_HAT_TIGER_HEAD";
		public const string DMS_HAT_JINGASA_ID = "DMS_HAT_JINGASA";
		public const string DMS_HAT_MASTER_HOOD_ID = "DMS_HAT_MASTER_HOOD";
		/// <summary>
		/// The hats category lists all fifteen hat IDs.
		/// </summary>
		public const string DMS_HAT_HEADLESS_ID = "DMS_HAT_HEADLESS";
	}
}
