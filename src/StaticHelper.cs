using UnityEngine;
using Soomla;

public static class StaticHelper {
	// What KeyValueStorage answers for a key that holds no value
	public const string sSoomlaNullString = null;

	// Storage keys of the expansion's kill counters
	public const string sRoninKillsId = "Ronin_Kills";
	public const string sJojinKillsId = "Jojin_Kills";
	public const string sTenguKillsId = "Tengu_Kills";

	// The whole number stored under the key, 0 when there is none
	public static int GetStoredValue(string sId){
		int iValue;
		int.TryParse(KeyValueStorage.GetValue(sId), out iValue);
		return iValue;
	}

	public static void IncrementRoninKills(){
		Increment(sRoninKillsId);
	}

	public static void IncrementJojinKills(){
		Increment(sJojinKillsId);
	}

	public static void IncrementTenguKills(){
		Increment(sTenguKillsId);
	}

	private static void Increment(string sId){
		KeyValueStorage.SetValue(sId, (GetStoredValue(sId) + 1).ToString());
	}
}
