/*
 * Drives the running game through the test host by pressing named UI objects, holding the switch
 * and waiting simulated seconds, then checks the player's state, the store balances and the
 * on-screen text. Each test begins with TestGame.Start, which launches the game unless bLaunch is
 * false. The helpers read the player's private state by reflection and read the text of a named
 * object. Dying by letting go of the switch is the shared setup for the revive, end-screen,
 * restart and state tests, so all of them depend on its timing.
 */
using System.Reflection;
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests
{
	/// <summary>
	/// Reads the private instance field sCurrentState of the current player by reflection and
	/// returns it as a string, such as "Idle" or "Death", so tests can compare states without a
	/// public accessor.
	/// </summary>
	static string State()
	{
		return typeof(Kneersite).GetField("sCurrentState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Kneersite.kPlayer).ToString();
	}

	static string TextOf(string sName)
	{
		return Engine.Find(sName).GetComponent<Text>().text;
	}

	// Lets go of the switch while running: the chess death, then the revive screen.
	static void DieBySwitch()
	{
		// Holding for half a second lets the run get under way before the release. The 0.6 s after
		// it covers the death until the revive screen is up.
		Host.Pointer("Switch", true);
		Host.Wait(0.5f);
		Host.Pointer("Switch", false);
		Host.Wait(0.6f);
	}

	[Fact]
	public void LaunchShowsAHintAndWaitsWithTheKatana()
	{
		// Launching by hand here lets the test read the hint in its first 0.2 s, before the Game
		// scene takes over.
		TestGame.Start(bLaunch: false);
		Host.Start();
		Host.Wait(0.2f);
		// Assert.Contains takes the expected substring first, so the shown hint must be a part of
		// this full text. The next line rules out the empty string, which Contains would accept.
		Assert.Contains(TextOf("Hint"), "hold the switch to run; let go and you die. attack while the red mark shows for a critical hit. swipe the way the prompt shows. shards buy weapons; gold forges them at once. every rank you reach pays gold.");
		Assert.NotEqual(string.Empty, TextOf("Hint"));

		// This makes two seconds in all since the start, by which point the Game scene is active
		// and the first launch has granted and equipped the katana.
		Host.Wait(1.8f);
		Assert.Equal("Game", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_WEAPON_CURSED_KATANA_ID));
		Assert.True(StoreInventory.IsVirtualGoodEquipped(ShopAssets.DMS_WEAPON_CURSED_KATANA_ID));
		Assert.Equal(UI_Menu_Disable.Choosable.Cursed_Sword, Kneersite.kPlayer.lhHand.GetSelectedWeapon().cWeaponName);
		Assert.True(Kneersite.kPlayer.IsIdle());
	}

	[Fact]
	public void HoldingTheSwitchRunsAndLettingGoKills()
	{
		TestGame.Start();
		Host.Pointer("Switch", true);
		Host.Wait(2);

		Assert.True(Kneersite.kPlayer.IsRunning());
		// Two seconds of running give a score of about 20, which is roughly ten points a second.
		Assert.InRange(Kneersite.kPlayer.fScore, 19.5f, 20.5f);
		// Exactly two ground blocks exist at once, and enemies are parented under a block so that
		// they scroll with it.
		Assert.Equal(2, System.Linq.Enumerable.Count(Engine.Objects, go => go.GetComponent<Ground_Scroll>() != null));
		Assert.Contains(Engine.Objects, go => go.GetComponent<BaseEnemy>() != null && go.transform.parent.GetComponent<Ground_Scroll>() != null);

		Host.Pointer("Switch", false);
		Host.Wait(0.6f);
		Assert.Equal("Death", State());
		Assert.True(Kneersite.kPlayer.lhHand.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Death_Chess"));
		Assert.NotNull(Engine.Find("Chess_Piece(Clone)"));
		Assert.NotNull(Engine.Find("Revive_Screen"));
	}

	[Fact]
	public void GroundIsMadeAheadAndRemovedBehind()
	{
		// The Emperor's Orders keep the blocks free of enemies for ten seconds.
		TestGame.Start();
		// Reset(false) reloads the player so the newly equipped orders take effect.
		StoreInventory.GiveItem(ShopAssets.DMS_EQUIPMENT_ORDERS_ID, 1);
		StoreInventory.EquipVirtualGood(ShopAssets.DMS_EQUIPMENT_ORDERS_ID);
		Kneersite.kPlayer.Reset(false);
		Host.Wait(1);
		// Planned_Approach makes the equipment count as fully charged, so it can be used at once.
		Consumable.cType = Consumable.ConsumableType.Planned_Approach;
		Host.Click("Use_Equipment");
		Host.Pointer("Switch", true);
		// Nine seconds stays inside the ten seconds that the orders keep enemies away, so the run
		// cannot end early.
		Host.Wait(9);

		Assert.True(Kneersite.kPlayer.IsRunning());
		float fPlayer = Kneersite.kPlayer.transform.position.x;
		// The block that started at x = 0 is gone, and some block's far end (x + 20) lies more
		// than 14 units ahead of the player.
		Assert.DoesNotContain(Engine.Objects, go => go.GetComponent<Ground_Scroll>() != null && go.transform.position.x == 0);
		Assert.Contains(Engine.Objects, go => go.GetComponent<Ground_Scroll>() != null && go.transform.position.x + 20 > fPlayer + 14);
	}

	[Fact]
	public void ReviveCostsDoublingGoldOrOneAdAndNoEndsTheRun()
	{
		TestGame.Start();
		// 7 gold pays revives costing 1 + 2 + 4 exactly. That leaves 0 gold against the fourth
		// cost of 8, so Yes is locked.
		StoreInventory.GiveItem(ShopAssets.DMS_CURRENCY_GOLD_ID, 7);
		foreach (int iCost in new int[] { 1, 2, 4 })
		{
			DieBySwitch();
			Assert.Equal(iCost.ToString(), TextOf("Revive_Cost"));
			// Host.Click returns the empty string when the press happens, and a message when the
			// button is not interactable.
			Assert.Equal(string.Empty, Host.Click("Yes"));
			Host.Wait(0.1f);
			Assert.True(Kneersite.kPlayer.IsIdle());
		}
		Assert.Equal(0, StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_GOLD_ID));

		DieBySwitch();
		Assert.Equal("8", TextOf("Revive_Cost"));
		Assert.Equal("Yes is not interactable", Host.Click("Yes"));
		// The ad revive works once; after it, the next death's Watch button is locked and only No
		// remains.
		Host.Click("Watch");
		Host.Wait(0.1f);
		Assert.True(Kneersite.kPlayer.IsIdle());
		Assert.Contains("[ads] showing rewardedVideoZone", TestGame.Output);

		DieBySwitch();
		Assert.Equal("Watch is not interactable", Host.Click("Watch"));
		Host.Click("No");
		Assert.NotNull(Engine.Find("End_Screen"));
		// The doubling lives in the run alone, so the registered revive price stays at 1.
		Assert.Equal(1, ((PurchaseWithVirtualItem)ShopAssets.DMS_REVIVE.PurchaseType).Amount);
	}

	[Fact]
	public void EndScreenPaysTheTotalAndKeepsTheHighscore()
	{
		TestGame.Start();
		DieBySwitch();
		// The totals are set after the death and before No, so the end screen reads these values.
		Kneersite.kPlayer.fScore = 5000;
		Kneersite.kPlayer.fShards = 3;
		Kneersite.kPlayer.fMaxCritical = 10;
		Kneersite.kPlayer.fCritMultiplier = 1.5f;
		Host.Click("No");

		// The bonus is twice the best combo plus a hundredth of the score, times the multiplier.
		Assert.Equal("5,000", TextOf("End_Score"));
		Assert.Equal("3", TextOf("End_Shards"));
		Assert.Equal("x 10", TextOf("End_Combo"));
		Assert.Equal("105", TextOf("End_Bonus"));
		Assert.Equal("108", TextOf("End_Total"));
		Assert.Equal(108, StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_SHARDS_ID));
		Assert.Equal(5000, StoreInventory.GetItemBalance(ShopAssets.DMS_SCORE_ID));
		Assert.Equal("5000", KeyValueStorage.GetValue("Local_Highscore"));
		Assert.Contains("[games] score 5000 to YOUR_GPGS_LEADERBOARD_HIGHSCORE_ID", TestGame.Output);

		Kneersite kOld = Kneersite.kPlayer;
		// Watching on the end screen adds another 100 shards (108 → 208) and reloads the scene.
		// After the reload, the old player compares equal to null under Unity's destroyed-object
		// equality.
		Host.Click("Watch");
		Assert.Equal(208, StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_SHARDS_ID));
		Host.Wait(1);
		Assert.True(kOld == null);
		Assert.True(Kneersite.kPlayer.IsIdle());
		// The highscore shows as seven characters, zero-padded with a group separator.
		Assert.Equal("001,000".Length, TextOf("Highscore_Text").Length);
		Assert.Equal("005,000", TextOf("Highscore_Text"));
	}

	[Fact]
	public void QuickRestartAndBackToDojoReloadTheScene()
	{
		TestGame.Start();
		// Both buttons reload the scene; only Restart leaves bQuickRestart set.
		foreach (string sButton in new string[] { "Restart", "Back_To_Dojo" })
		{
			DieBySwitch();
			Host.Click("No");
			Kneersite kOld = Kneersite.kPlayer;
			Host.Click(sButton);
			Host.Wait(1);
			Assert.True(kOld == null);
			Assert.True(Kneersite.kPlayer.IsIdle());
			Assert.Equal(sButton == "Restart", Kneersite.bQuickRestart);
		}
	}

	[Fact]
	public void PlayerStatesChangeOnlyAlongTheirRules()
	{
		TestGame.Start();
		// An attack while idle leaves the state unchanged.
		Host.Click("Attack");
		Host.Wait(0.1f);
		Assert.Equal("Idle", State());

		DieBySwitch();
		// Once dead, neither StartRunning nor a heavy attack leaves Death, and the move speed
		// stays 0.
		Kneersite.kPlayer.StartRunning();
		Host.Click("Heavy_Attack");
		Host.Wait(0.1f);
		Assert.Equal("Death", State());
		Assert.Equal(0, Kneersite.kPlayer.fMoveSpeed);
	}
}
