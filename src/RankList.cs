/*
 * Answers whether a weapon, equipment, consumable or hat is unlocked, and which rank grants it, by
 * searching an ordered list of Rank assets. Each IsUnlocked overload sets one category and leaves
 * the others None. CheckUnlock first handles special items through stored kill counts or a
 * key-value flag, then walks the ranks against the DMS_SCORE balance. IsInRank does the per-rank
 * match for both CheckUnlock and GetUnlockNumber.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

[Serializable]
public class RankList : ScriptableObject 
{
	public List<Rank> lRankList;

	public bool IsUnlocked(UI_Menu_Disable.Choosable wType)
	{
		return CheckUnlock(wType);
	}

	public bool IsUnlocked(Equipment.EquipmentType eType)
	{
		return CheckUnlock(UI_Menu_Disable.Choosable.None, eType);
	}

	public bool IsUnlocked(Consumable.ConsumableType cType)
	{
		return CheckUnlock(UI_Menu_Disable.Choosable.None, Equipment.EquipmentType.None, cType);
	}

	public bool IsUnlocked(Hats.HatType hType)
	{
		return CheckUnlock(UI_Menu_Disable.Choosable.None, Equipment.EquipmentType.None, Consumable.ConsumableType.None, hType);
	}

	/// <summary>
	/// Returns the 1-based position of the first rank that lists the item, so a match in
	/// lRankList[2] gives 3. It returns -1 when no rank lists the item, and -2 for the items that
	/// CheckUnlock gates on the key-value flag.
	/// </summary>
	public int GetUnlockNumber(UI_Menu_Disable.Choosable wType = UI_Menu_Disable.Choosable.None, Equipment.EquipmentType eType = Equipment.EquipmentType.None, Consumable.ConsumableType cType = Consumable.ConsumableType.None, Hats.HatType hType = Hats.HatType.None)
	{
		if(wType == UI_Menu_Disable.Choosable.Queens_Staff
			|| wType == UI_Menu_Disable.Choosable.Rooks_Axe
			|| wType == UI_Menu_Disable.Choosable.Knights_Sword
			|| eType == Equipment.EquipmentType.Shield
			|| cType == Consumable.ConsumableType.Oath
			|| hType == Hats.HatType.Horse)
		{
			return -2;
		}

		for(int i = 0; i < lRankList.Count; ++i)
		{
			if(IsInRank(lRankList[i], wType, eType, cType, hType))
			{
				return (i + 1);
			}
		}

		return -1;
	}
		
	bool CheckUnlock(UI_Menu_Disable.Choosable wType = UI_Menu_Disable.Choosable.None, Equipment.EquipmentType eType = Equipment.EquipmentType.None, Consumable.ConsumableType cType = Consumable.ConsumableType.None, Hats.HatType hType = Hats.HatType.None)
	{
		//Special Unlocks
		{
			if(eType == Equipment.EquipmentType.Pendant)
			{
				return (StaticHelper.GetStoredValue(StaticHelper.sRoninKillsId) >= 20);
			}

			if(cType == Consumable.ConsumableType.Choji_Oil)
			{
				return (StaticHelper.GetStoredValue(StaticHelper.sJojinKillsId) >= 20);
			}

			if(hType == Hats.HatType.Mask)
			{
				return (StaticHelper.GetStoredValue(StaticHelper.sTenguKillsId) >= 100);
			}

			if(wType == UI_Menu_Disable.Choosable.Queens_Staff
				|| wType == UI_Menu_Disable.Choosable.Rooks_Axe
				|| wType == UI_Menu_Disable.Choosable.Knights_Sword
				|| eType == Equipment.EquipmentType.Shield
				|| cType == Consumable.ConsumableType.Oath
				|| hType == Hats.HatType.Horse)
			{
				return (KeyValueStorage.GetValue("Knight's Move Installed") != StaticHelper.sSoomlaNullString);
			}
		}

		int iScore = ShopAssets.DMS_SCORE.GetBalance();
			
		// Ranks are read in list order, and the first rank whose requirement exceeds the balance
		// ends the search with false, so the list must be in ascending score order. With a balance
		// of 500 and ranks needing 0, 300 and 1000, an item in the second rank is unlocked but one
		// in the third is not.
		foreach(Rank r in lRankList)
		{
			if(r.iScoreRequired > iScore)
			{
				return false;
			}
			else
			{
				if(IsInRank(r, wType, eType, cType, hType))
				{
					return true;
				}
			}
		}

		return false;
	}
		
	bool IsInRank(Rank r, UI_Menu_Disable.Choosable wType = UI_Menu_Disable.Choosable.None, Equipment.EquipmentType eType = Equipment.EquipmentType.None, Consumable.ConsumableType cType = Consumable.ConsumableType.None, Hats.HatType hType = Hats.HatType.None)
	{
		foreach(Rank.Unlock u in r.uUnlocks)
		{
			// Achievement entries are skipped. For every other entry, each non-None argument is
			// compared with the matching field, whatever the entry's uType, so a call where every
			// argument is None never matches.
			if(u.uType == Rank.UnlockType.Achievement)
			{
				continue;
			}

			if(wType != UI_Menu_Disable.Choosable.None && wType == u.wType)
			{
				return true;
			}

			if(eType != Equipment.EquipmentType.None && eType == u.eType)
			{
				return true;
			}

			if(cType != Consumable.ConsumableType.None && cType == u.cType)
			{
				return true;
			}

			if(hType != Hats.HatType.None && hType == u.hType)
			{
				return true;
			}
		}
			
		return false;		
	}
}
