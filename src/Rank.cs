/*
 * Holds one rank as a serializable ScriptableObject asset: its name, the score needed to reach it,
 * and its Unlock entries. Each entry is tagged by UnlockType and has one field per item category,
 * plus achievement name and ID.
 */
using UnityEngine;
using System;
using Soomla.Store;

[Serializable]
public class Rank : ScriptableObject
{
	public enum UnlockType
	{
		Weapon,
		Equipment,
		Consumable,
		Hat,
		Achievement,
		None
	}

	[Serializable]
	public struct Unlock
	{
		public UnlockType uType;
		public UI_Menu_Disable.Choosable wType; 
		public Equipment.EquipmentType eType; 
		public Consumable.ConsumableType cType; 
		public Hats.HatType hType;
		public string sAchievmentName;
		public string sAchievmentID;
	}

	public string sName;
	public int iNumUnlocks;
	public int iScoreRequired;
	public Unlock[] uUnlocks;

	public bool bUnlocked;
}
