/*
 * Grants weapon parts, gems and blueprints. Parts and gems are flags in key-value storage keyed by
 * the enum name, while blueprints and gems are also store item balances. Each grant raises the
 * static InventoryUpdate event for UI listeners, and random drops fall back to gold or shards when
 * a whole tier is already owned.
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;
using Soomla;

public class InventoryUpdateEventArgs : System.EventArgs {
	public enum ItemType {
		Part,
		Blueprint,
		Gem
	}
	
	public ItemType	iType {get; set;}
	public string sID {get; set;}
}

public delegate void InventoryUpdateEvent(InventoryUpdateEventArgs args);

public class ExpansionWeapons : MonoBehaviour {
	
	/// <summary>
	/// Order matters: GetUnownedPart draws from contiguous ranges (six common, six uncommon, six
	/// rare, three gems) and GivePart treats everything from Topaz on as a gem.
	/// </summary>
	public enum Parts {
		Forgotten_Blade = 0,
		Imperial_Hilt,
		Tempered_Head,
		
		Handle_Of_Strength,
		Heavenly_Spearhead,
		Staff_Of_The_Gods,
		
		Masters_Edge,
		Shinobi_Hilt,
		Masters_Cleaver,
		
		Shinobi_Handle,
		Masters_Point,
		Shinobi_Staff,
		
		Demons_Broken_Blade,
		Severed_Bone,
		Demons_Wing,
		
		Devils_Grip,
		Demons_Skull,
		Devils_Backbone,
		
		Topaz,
		Ruby,
		Amethyst
	}
	
	public Parts			pWeaponPart1;
	public Parts			pWeaponPart2;
	
	public Sprite			sWeaponPart1;
	public Sprite			sWeaponPart2;
	
	/// <summary>
	/// Blueprints in tiers of three; GiveTierBlueprint reads indices (tier - 1) * 3 to + 2, so
	/// tiers 1 to 3 fit.
	/// </summary>
	private static string[] sExpansionWeaponIDs = new string[] {
		"DMS_WEAPON_AMENONUBOKO",
		"DMS_WEAPON_KUNASAGI",
		"DMS_WEAPON_MASAKARI",
		"DMS_WEAPON_PHARSITES_SWORD",
		"DMS_WEAPON_PHARSITES_SPEAR",
		"DMS_WEAPON_PHARSITES_AXE",
		"DMS_WEAPON_TENGU_ARM",
		"DMS_WEAPON_TENGU_LEG",
		"DMS_WEAPON_TENGU_WING"
	};
	
	/// <summary>
	/// The empty delegate lets the event be raised with no subscribers.
	/// </summary>
	public static event InventoryUpdateEvent InventoryUpdate = delegate {};
	
	/// <summary>
	/// A part counts as owned when its stored value differs from the storage's null marker.
	/// </summary>
	public static bool HasPart (Parts pPart) {
		return KeyValueStorage.GetValue(pPart.ToString()) != StaticHelper.sSoomlaNullString;
	}
	
	public static void GivePart (Parts pPart) {
		InventoryUpdateEventArgs	args	= new InventoryUpdateEventArgs();
		args.iType	= (pPart >= Parts.Topaz) ? InventoryUpdateEventArgs.ItemType.Gem : InventoryUpdateEventArgs.ItemType.Part;
		args.sID	= pPart.ToString();
		// The value is stored after listeners run.
		InventoryUpdate(args);
		KeyValueStorage.SetValue(pPart.ToString(), "TRUE");
		// A gem also goes to the store balance that the gem buttons and the forge read.
		if (args.iType == InventoryUpdateEventArgs.ItemType.Gem) {
			StoreInventory.GiveItem("DMS_GEM_" + pPart.ToString().ToUpper(), 1);
		}
	}
	
	public static void GiveTierBlueprint (int tier) {
		// E.g. tier 2 checks indices 3, 4 and 5, grants the first one with zero balance and stops;
		// if all three are owned, 60 gold is given instead.
		int				iTierOffset			= (tier - 1) * 3;
		for (int i = iTierOffset; i <= iTierOffset + 2; i++) {
			if (StoreInventory.GetItemBalance(sExpansionWeaponIDs[i]) < 1) {
				StoreInventory.GiveItem(sExpansionWeaponIDs[i], 1);

				InventoryUpdateEventArgs	args	= new InventoryUpdateEventArgs();
				args.iType	= InventoryUpdateEventArgs.ItemType.Blueprint;
				args.sID	= sExpansionWeaponIDs[i];
				InventoryUpdate(args);
				
				return;
			}
		}
		
		ShopAssets.DMS_CURRENCY_GOLD.Give(60);
	}
	
	public static void GiveRandomBlueprint () {
		// A 4% chance, or 8% with the pharsite pack; the integer roll 0 to 99 gives exactly that
		// many winning values.
		float		fChance					= (ShopAssets.DMS_IAP_PHARSITE_PACK.GetBalance() > 0) ? 8 : 4;
		
		if (Random.Range(0, 100) < fChance) {
			string		sID						= sExpansionWeaponIDs[Random.Range(0, sExpansionWeaponIDs.Length)];
			int			i						= 0;
			
			// Rerolls at random, at most as many times as there are IDs; if that budget runs out,
			// nothing is granted.
			while (StoreInventory.GetItemBalance(sID) > 0 && i < sExpansionWeaponIDs.Length) {
				sID						= sExpansionWeaponIDs[Random.Range(0, sExpansionWeaponIDs.Length)];
				i++;
			}
			
			if (i < sExpansionWeaponIDs.Length) {
				StoreInventory.GiveItem(sID, 1);
				
				InventoryUpdateEventArgs	args	= new InventoryUpdateEventArgs();
				args.iType	= InventoryUpdateEventArgs.ItemType.Blueprint;
				args.sID	= sID;
				InventoryUpdate(args);
			}
		}
	}
	
	public static void GiveRandomPart (int count) {
		float		chanceCommon	= 35;
		float		chanceUncommon	= 27.5f;
		float		chanceRare		= 20;
		float		chanceGems		= 17.5f;
		
		for (int i = 0; i < count; i++) {
			// Integer roll 0 to 99 against cumulative thresholds: up to 17.5 is a gem, up to 37.5
			// rare, up to 65 uncommon, else common; a roll of 40 gives an uncommon part.
			float		chance		= Random.Range(0, 100);
			Parts		part;
			if (chance <= chanceGems) {					// Gems
				int		newPart			= GetUnownedPart(Parts.Topaz, Parts.Amethyst);
				if (newPart < 0) {
					// A fully owned tier pays currency and returns, which also skips any remaining
					// draws of this call.
					StoreInventory.GiveItem("DMS_CURRENCY_GOLD", 10);
					return;
				}
				part						= (Parts) newPart;
			} else if (chance <= chanceGems + chanceRare) {	// Rare
				int		newPart		= GetUnownedPart(Parts.Demons_Broken_Blade, Parts.Devils_Backbone);
				if (newPart < 0) {
					StoreInventory.GiveItem("DMS_CURRENCY_SHARDS", 1000);
					return;
				}
				part					= (Parts) newPart;
			} else if (chance <= chanceGems + chanceRare + chanceUncommon) {	// Uncommon
				int		newPart		= GetUnownedPart(Parts.Masters_Edge, Parts.Shinobi_Staff);
				if (newPart < 0) {
					StoreInventory.GiveItem("DMS_CURRENCY_SHARDS", 500);
					return;
				}
				part					= (Parts) newPart;
			} else {	// Common
				int		newPart		= GetUnownedPart(Parts.Forgotten_Blade, Parts.Staff_Of_The_Gods);
				if (newPart < 0) {
					StoreInventory.GiveItem("DMS_CURRENCY_SHARDS", 200);
					return;
				}
				part					= (Parts) newPart;
			}
			GivePart(part);
		}
	}
	
	/// <summary>
	/// Collects unowned parts in the inclusive range and returns one at random, or -1 when all are
	/// owned.
	/// </summary>
	private static int GetUnownedPart (Parts start, Parts end) {
		List<Parts>	validParts		= new List<Parts>();
		for (Parts i = start; i <= end; i++) {
			if (!HasPart(i)) {
				validParts.Add(i);
			}
		}
		
		if (validParts.Count == 0) {
			return -1;
		}
		return (int) validParts[Random.Range(0, validParts.Count)];
	}
}
