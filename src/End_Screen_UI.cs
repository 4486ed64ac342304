/*
 * Shows the end-of-run results and pays them out. On enable it reports play events, fills the text
 * boxes from Kneersite.kPlayer, works out bonus shards, credits the total to the shard currency,
 * adds the score to DMS_SCORE, keeps the local high score and reports both leaderboards. Its
 * button handlers grant 100 shards for a finished rewarded video, log in to a social provider or
 * post a story, and call Kneersite.kPlayer.Reset(false) to leave the screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Soomla.Store;
using GooglePlayGames;

public class End_Screen_UI : MonoBehaviour 
{
	public Text tScore;
	public Text tShards;
	public Text tCombo;
	public Text tBonusShards;
	public Text tTotalShards;
	public Image uiWeapon;
	public Button bWatchAds;

	#region Method(s)

	public void WatchAds()
	{
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideoZone", options);
		}
	}

	private void HandleShowResult (ShowResult result)
	{
		// Only a finished video pays; a skipped or failed one leaves the player on this screen.
		if (result == ShowResult.Finished)
		{
			StoreInventory.GiveItem("DMS_CURRENCY_SHARDS", 100);
			Kneersite.kPlayer.Reset(false);
		}
	}

	//BackToDojo: Tell the player to return when the back button is pressed
	public void BackToDojo()
	{
		Kneersite.kPlayer.Reset(false);
	}

	public void InviteFriends()
	{
		// When not logged in, the press only logs in, and a second press posts the story.
		if (!Soomla.Profile.SoomlaProfile.IsLoggedIn(Soomla.Profile.Provider.FACEBOOK))
		{
			Soomla.Profile.SoomlaProfile.Login(Soomla.Profile.Provider.FACEBOOK, "Invite", null);
		}
		else
		{
			Soomla.Reward rPostStory = new Soomla.VirtualItemReward("POST_STORY", "Post Story", "DMS_CURRENCY_GOLD", 5);
			Soomla.Profile.SoomlaProfile.UpdateStoryWithConfirmation(
				Soomla.Profile.Provider.FACEBOOK,
				"Play Deadman's Switch",
				"Deadman's Switch",
				"Download Now",
				"Challenge yourself and the world in the fight for your life!",
				"https://play.google.com/store/apps/details?id=com.welvovia.deadmanswitch",
				"https://media.example/deadmans-switch/icon.png",
				"Invite",
				rPostStory,
				null);
		}
	}

	//OnEnable: Write the data to the text boxes
	void OnEnable()
	{
		if (Kneersite.kPlayer.fScore >= 2000)
		{
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_SCORE_ACHIEVED_ID", (uint)Kneersite.kPlayer.fScore);
		}
		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_TOTAL_SCORE_ID", (uint)Kneersite.kPlayer.fScore);
		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_TOTAL_GAMES_ID", 1);

		tScore.text = ((int)Kneersite.kPlayer.fScore).ToString("N0");
		tShards.text = Kneersite.kPlayer.fShards.ToString("N0");
		tCombo.text = "x " + Kneersite.kPlayer.fMaxCritical.ToString("N0");
		// The bar width follows the crit multiplier, and Lerp clamps it between 2 and 76. For
		// example, a multiplier of 0.5 gives (0.5 + 0.5) / 1.25 = 0.8, so the width is 2 + 0.8 *
		// 74 = 61.2.
		uiWeapon.rectTransform.sizeDelta = new Vector2(Mathf.Lerp(2.0f, 76.0f, (Kneersite.kPlayer.fCritMultiplier + 1 - 0.5f)/(1.25f)), 14);
		// For example, a max critical of 10, a multiplier of 0.5 and a score of 3000 give 2 * 10 *
		// 0.5 + 3000 * 0.5 / 100 = 10 + 15 = 25.
		float fBonus = 2 * Kneersite.kPlayer.fMaxCritical * Kneersite.kPlayer.fCritMultiplier + (Kneersite.kPlayer.fScore * Kneersite.kPlayer.fCritMultiplier / 100.0f);
		tBonusShards.text = fBonus.ToString("N0");
		float fTotal = Kneersite.kPlayer.fShards + fBonus;
		tTotalShards.text = fTotal.ToString("N0");
		// The cast truncates while "N0" rounds, so a total of 25.6 shows as 26 but credits 25.
		StoreInventory.GiveItem("DMS_CURRENCY_SHARDS", (int)fTotal);

		//Score
		ShopAssets.DMS_SCORE.Give((int)Kneersite.kPlayer.fScore);

		string sLocalHighscore = Soomla.KeyValueStorage.GetValue("Local_Highscore");
		int iHighscore;
		// A missing or unreadable value leaves iHighscore at 0, so any positive score is stored.
		int.TryParse(sLocalHighscore, out iHighscore);

		if (iHighscore < (int)Kneersite.kPlayer.fScore)
		{
			Soomla.KeyValueStorage.SetValue("Local_Highscore", ((int)Kneersite.kPlayer.fScore) + "");
		}

		Social.ReportScore((long)Kneersite.kPlayer.fScore, "YOUR_GPGS_LEADERBOARD_HIGHSCORE_ID", (bool success) => {});
		Social.ReportScore(ShopAssets.DMS_SCORE.GetBalance(), "YOUR_GPGS_LEADERBOARD_TOTAL_SCORE_ID", (bool success) => {});

		// This is checked only when the screen is enabled, not again while it stays open.
		bWatchAds.interactable = Advertisement.IsReady("rewardedVideoZone");

		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_SHARDS_TOTAL_ID", (uint)fTotal);
		GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_GPGS_ACHIEVEMENT_RECOVER_ID", 1, (bool success) => {});
	}
	#endregion
}
