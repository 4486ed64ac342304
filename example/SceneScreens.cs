// The revive and end screens.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Copies k.dsSwitch, so it must run after BuildManagers. Links both screens back into the
	/// player.
	/// </summary>
	static void BuildScreens(GameObject goCanvas, Kneersite k)
	{
		GameObject goRevive = Make("Revive_Screen", goCanvas, 0, 0, false);
		Revive_Screen rs = goRevive.AddComponent<Revive_Screen>();
		rs.tCost = MakeText("Revive_Cost", goRevive);
		rs.bYes = MakeButton("Yes", goRevive, rs, "Yes");
		rs.bWatch = MakeButton("Watch", goRevive, rs, "Watch");
		// The label is a child of the Watch button, not of the screen.
		MakeText("Watch_Text", rs.bWatch.gameObject, "watch");
		MakeButton("No", goRevive, rs, "No");
		rs.dsSwitch = k.dsSwitch;
		k.rsReviveScreen = rs;

		GameObject goEnd = Make("End_Screen", goCanvas, 0, 0, false);
		End_Screen_UI es = goEnd.AddComponent<End_Screen_UI>();
		es.tScore = MakeText("End_Score", goEnd);
		es.tShards = MakeText("End_Shards", goEnd);
		es.tCombo = MakeText("End_Combo", goEnd);
		es.tBonusShards = MakeText("End_Bonus", goEnd);
		es.tTotalShards = MakeText("End_Total", goEnd);
		es.uiWeapon = MakeImage("End_Weapon", goEnd);
		es.bWatchAds = MakeButton("Watch", goEnd, es, "WatchAds");
		MakeButton("Back_To_Dojo", goEnd, es, "BackToDojo");
		// Restart calls Reset on the player with true, not a method of the end screen.
		MakeButton("Restart", goEnd, k, "Reset", true);
		MakeButton("Invite", goEnd, es, "InviteFriends");
		k.esEndScreen = es;
	}
}
