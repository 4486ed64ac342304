// The ranks: named after Rank_Container's gold table, each unlocking at most three items, so that
// every item sold for shards is reached by some rank.
using System.Collections.Generic;
using UnityEngine;
using W = UI_Menu_Disable.Choosable;
using E = Equipment.EquipmentType;
using C = Consumable.ConsumableType;
using H = Hats.HatType;

public static partial class Scenes
{
	/// <summary>
	/// Each row holds a name, the score required, then the items it unlocks, which may be weapons,
	/// equipment, consumables or hats. "Rookie" needs 500 and unlocks the three cursed weapons.
	/// </summary>
	static readonly object[][] RANKS = {
		new object[] { "Rookie", 500, W.Cursed_Sword, W.Cursed_Staff, W.Cursed_Axe },
		new object[] { "Rookie II", 1000, E.Armour, C.Second_Chance, H.Mohawk },
		new object[] { "Amateur", 3000, W.Takeda_Spear, E.Cat, C.Tread_Lightly },
		new object[] { "Amateur II", 6000, W.Hellfire, H.Cowl, C.Riposte },
		new object[] { "Apprentice", 10000, E.Whetstone, C.Critical_Striking, H.Hair },
		new object[] { "Apprentice II", 15000, W.Masamune, W.Cadeceus, C.Planned_Approach },
		new object[] { "Adept", 25000, E.Gloves, C.Ninja_Start, H.Samurai },
		new object[] { "Adept II", 40000, W.Pipistrelle_Axe, E.Chain, C.Metal_Detector },
		new object[] { "Experienced", 60000, E.Tea, C.Sharpened_Edge, H.Warpaint },
		new object[] { "Experienced II", 90000, W.Vorpal_Blade, W.Shinigami_Staff, E.Cache },
		new object[] { "Veteran", 130000, E.Orders, C.Quicken_Pace, H.Headband },
		new object[] { "Expert", 180000, W.Kneersite_Sword, W.Kneersite_Staff, W.Kneersite_Axe },
		new object[] { "Master", 250000, E.Claws, C.On_Point, H.Dragon },
		new object[] { "Shogun", 350000, W.Gamblers_Axe, W.Deadmans_Blade, E.Shogun } };

	/// <summary>
	/// Ranks go into the list in table order, so the list's order is the table's.
	/// </summary>
	static RankList BuildRanks()
	{
		RankList rl = ScriptableObject.CreateInstance<RankList>();
		rl.lRankList = new List<Rank>();
		foreach (object[] o in RANKS)
		{
			Rank r = ScriptableObject.CreateInstance<Rank>();
			// Both the object's name and sName get the rank's name.
			r.name = (string)o[0];
			r.sName = (string)o[0];
			r.iScoreRequired = (int)o[1];
			// The row length minus the name and score: a five-entry row gives 3 unlocks.
			r.iNumUnlocks = o.Length - 2;
			r.uUnlocks = new Rank.Unlock[r.iNumUnlocks];
			for (int i = 0; i < r.iNumUnlocks; i++)
			{
				// Every type field starts at None, so only the one that matches the item's enum
				// changes. An item of none of the four enums keeps uType at its default.
				Rank.Unlock u = new Rank.Unlock { wType = W.None, eType = E.None, cType = C.None, hType = H.None };
				object oItem = o[i + 2];
				if (oItem is W) { u.uType = Rank.UnlockType.Weapon; u.wType = (W)oItem; }
				if (oItem is E) { u.uType = Rank.UnlockType.Equipment; u.eType = (E)oItem; }
				if (oItem is C) { u.uType = Rank.UnlockType.Consumable; u.cType = (C)oItem; }
				if (oItem is H) { u.uType = Rank.UnlockType.Hat; u.hType = (H)oItem; }
				r.uUnlocks[i] = u;
			}
			rl.lRankList.Add(r);
		}
		return rl;
	}
}
