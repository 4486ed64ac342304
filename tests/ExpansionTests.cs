/*
 * Tests that drive the game's expansion scene through Host clicks, pointer presses, swipes and
 * waits, then check enemies, stored kill counts, owned parts and currency balances. Each test
 * begins with TestGame.Start, which resets the engine, the save folder and every static. This
 * matters because Tengu_Enemy.iAppearanceNumber, the stored values and Kneersite.kPlayer carry
 * over between scenes within a test. The helpers start the expansion, place enemies relative to
 * the player and read layer 0 of an Animator.
 */
using System;
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using P = ExpansionWeapons.Parts;

public class ExpansionTests
{
	/// <summary>
	/// Seed 1 keeps the random draws repeatable, and the 1.5 s wait lets the scene load. With bRun
	/// false, Switch is never pressed, so spawned enemies keep their distance from the player.
	/// </summary>
	static void StartExpansion(bool bRun = true)
	{
		TestGame.Start(1);
		Host.Click("Expansion");
		Host.Wait(1.5f);
		if (bRun)
			Host.Pointer("Switch", true);
	}

	/// <summary>
	/// The enemy is placed fAhead units to the right of the player's current position. The
	/// one-frame wait comes before the component is read.
	/// </summary>
	static T Spawn<T>(GameObject goPrefab, float fAhead) where T : BaseEnemy
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(goPrefab, Kneersite.kPlayer.transform.position + Vector3.right * fAhead, Quaternion.identity);
		Host.Wait(Host.FRAME);
		return go.GetComponent<T>();
	}

	/// <summary>
	/// GetComponent returns null on an object without an Animator, so this then throws instead of
	/// returning false.
	/// </summary>
	static bool InState(Component c, string sState)
	{
		return c.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(sState);
	}

	[Fact]
	public void ExpansionIsPlayedToTheTenguAndLeftByExit()
	{
		TestGame.Start(15);
		StoreInventory.GiveItem(ShopAssets.DMS_CURRENCY_GOLD_ID, 63);
		Host.Click("Expansion");
		Host.Wait(1.5f);
		Assert.Equal("Expansion", SceneManager.GetActiveScene().name);
		Host.Pointer("Switch", true);
		float fStart = Time.time;
		// The stairs entrance must appear 20 to 23.5 s after Switch is pressed.
		TestGame.Play(30, () => Engine.Find("Stairs_Entrance(Clone)") != null);
		Assert.InRange(Time.time - fStart, 20, 23.5f);

		// The condition is never true, so play lasts 200 s or until the player dies.
		TestGame.Play(200, () => false);
		Assert.True(Kneersite.kPlayer.IsDead());
		Assert.Equal(5, Tengu_Enemy.iAppearanceNumber);
		Assert.Equal(1, StaticHelper.GetStoredValue(StaticHelper.sTenguKillsId));
		Assert.True(StaticHelper.GetStoredValue(StaticHelper.sRoninKillsId) > 0 && StaticHelper.GetStoredValue(StaticHelper.sJojinKillsId) > 0);
		Assert.DoesNotContain("MissingReferenceException", TestGame.Output);
		Assert.True(InState(Engine.Find("Blueprint_Notice").transform, "Show"));

		// The part the Tengu gave shows in the inventory.
		Host.Click("Inventory");
		// A part icon's red channel is 1 when the part is owned and 0 otherwise. A total of 1
		// means exactly one part is owned across all weapons.
		float fWhite = 0;
		foreach (InventoryWeapon iw in Engine.Find("Inventory_Panel").GetComponentsInChildren<InventoryWeapon>())
		{
			Assert.Equal(ExpansionWeapons.HasPart(iw.pPart1) ? 1 : 0, iw.uiPart1.color.r);
			Assert.Equal(ExpansionWeapons.HasPart(iw.pPart2) ? 1 : 0, iw.uiPart2.color.r);
			fWhite += iw.uiPart1.color.r + iw.uiPart2.color.r;
		}
		Assert.Equal(1, fWhite);
		Host.Click("Exit");
		Host.Wait(1);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TwoPhaseEnemiesRecoverFromTheFirstHitAndDieOnTheSecond()
	{
		// The Ronin parries a normal attack, and its attack kills.
		StartExpansion();
		Ronin_Enemy r = Spawn<Ronin_Enemy>(Level_Blocks.lbBlocks.goRonin, 4.4f);
		Host.Click("Attack");
		Assert.True(InState(r, "Idle"));
		Host.Wait(1);
		Assert.True(Kneersite.kPlayer.IsRevive());

		// A heavy attack sends it into recovery and it jumps ahead; the next hit kills it.
		// The block's other enemy stands 4.67 past it; its jump lands it just beyond that enemy,
		// with the next block's ahead; each blow kills its own enemy.
		StartExpansion();
		r = Spawn<Ronin_Enemy>(Level_Blocks.lbBlocks.goRonin, 4.4f);
		// The heavy enemy stands 4.67 beyond the Ronin, and both distances are measured from the
		// player.
		HeavyEnemy h = Spawn<HeavyEnemy>(Level_Blocks.lbBlocks.goHeavyEnemy, 4.4f + 4.67f);
		float fHeavyX = h.transform.position.x;
		Host.Click("Heavy_Attack");
		Assert.True(InState(r, "Recover"));
		Host.Wait(0.5f);
		Assert.True(r.transform.position.x > fHeavyX);
		Assert.Equal(0, Kneersite.kPlayer.fShards);
		// The offset is relative to the player, so the normal enemy lands 4 units past where the
		// Ronin came down.
		Spawn<NormalEnemy>(Level_Blocks.lbBlocks.goNormalEnemy, r.transform.position.x - Kneersite.kPlayer.transform.position.x + 4);
		TestGame.Play(3, () => h == null);
		// The heavy enemy must die before the player reaches its starting x.
		Assert.True(Kneersite.kPlayer.transform.position.x < fHeavyX);
		TestGame.Play(3, () => r == null || Kneersite.kPlayer.IsRevive());
		Assert.False(Kneersite.kPlayer.IsRevive());
		Assert.Equal(2 + 6, Kneersite.kPlayer.fShards);
		Assert.Equal(1, StaticHelper.GetStoredValue(StaticHelper.sRoninKillsId));

		// The Jojin leaps above the player after the first hit and falls to the swipe.
		StartExpansion();
		Jojin_Enemy j = Spawn<Jojin_Enemy>(Level_Blocks.lbBlocks.goJojin, 4.4f);
		Host.Click("Attack");
		Assert.True(InState(j, "Recover"));
		Assert.True(j.transform.position.y > 6);
		Host.Wait(0.4f);
		Assert.Equal("Right_Up", TestGame.Prompt());
		Host.Swipe(QTE_Controller.Swipe.Right_Up);
		Host.Wait(0.5f);
		Assert.Equal(4, Kneersite.kPlayer.fShards);
		Assert.Equal(1, StaticHelper.GetStoredValue(StaticHelper.sJojinKillsId));
	}

	[Fact]
	public void TheTenguLosesAnArmEachAppearanceUntilResetAndDiesWithoutThem()
	{
		StartExpansion(false);
		// On appearance i, arms 0 to i-1 are already inactive. LooseArmOrDie unparents arm i and
		// shows blood spurt i. The Tengu is expected to be destroyed within 3.5 s, and Unity's
		// equality makes the destroyed t compare equal to null.
		for (int i = 0; i < 4; i++)
		{
			Tengu_Enemy t = Spawn<Tengu_Enemy>(Level_Blocks.lbBlocks.goTengu, 8);
			for (int a = 0; a < 4; a++)
				Assert.Equal(a >= i, t.goArms[a].activeSelf);
			t.LooseArmOrDie();
			Assert.Null(t.goArms[i].transform.parent);
			Assert.True(t.goBloodSpurts[i].activeSelf);
			Host.Wait(3.5f);
			Assert.True(t == null);
		}
		// The fifth appearance has no arms left, so LooseArmOrDie kills it: one stored kill and
		// exactly one part owned.
		Tengu_Enemy tLast = Spawn<Tengu_Enemy>(Level_Blocks.lbBlocks.goTengu, 8);
		Assert.Equal(5, Tengu_Enemy.iAppearanceNumber);
		tLast.LooseArmOrDie();
		Assert.Equal(1, StaticHelper.GetStoredValue(StaticHelper.sTenguKillsId));
		Assert.Single((P[])Enum.GetValues(typeof(P)), p => ExpansionWeapons.HasPart(p));
		Host.Wait(5.1f);
		Assert.True(Kneersite.kPlayer.IsDead());

		// A new scene starts the Tengu afresh.
		Host.Click("Back_To_Dojo");
		Host.Wait(1.5f);
		Assert.Equal(0, Tengu_Enemy.iAppearanceNumber);
		Assert.All(Spawn<Tengu_Enemy>(Level_Blocks.lbBlocks.goTengu, 8).goArms, go => Assert.True(go.activeSelf));
	}

	[Fact]
	public void PartsAndBlueprintsAreDrawnUnownedElseCurrencyIsGiven()
	{
		// "Game" has no inventory that listens to the draws.
		TestGame.Start(1);
		string[] sTier1 = { ShopAssets.DMS_WEAPON_AMENONUBOKO_ID, ShopAssets.DMS_WEAPON_KUNASAGI_ID, ShopAssets.DMS_WEAPON_MASAKARI_ID };
		// With seed 1, the i-th tier-1 draw gives sTier1[i]. Once all three are owned, the fourth
		// draw gives 60 gold instead.
		for (int i = 0; i < 3; i++)
		{
			ExpansionWeapons.GiveTierBlueprint(1);
			Assert.Equal(1, StoreInventory.GetItemBalance(sTier1[i]));
		}
		ExpansionWeapons.GiveTierBlueprint(1);
		Assert.Equal(60, StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_GOLD_ID));

		ExpansionWeapons.GiveRandomPart(2);
		// After this draw, exactly two parts are owned.
		Assert.Equal(2, Array.FindAll((P[])Enum.GetValues(typeof(P)), p => ExpansionWeapons.HasPart(p)).Length);
		// With every part owned, the first draw pays its tier's currency and ends the draws.
		foreach (P p in Enum.GetValues(typeof(P)))
			KeyValueStorage.SetValue(p.ToString(), "TRUE");
		ExpansionWeapons.GiveRandomPart(3);
		// The 60 gold from the blueprint draw is subtracted, so only this draw's payment is
		// compared.
		string sPaid = (StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_GOLD_ID) - 60) + " gold " + StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_SHARDS_ID) + " shards";
		Assert.Contains(sPaid, new string[] { "10 gold 0 shards", "0 gold 1000 shards", "0 gold 500 shards", "0 gold 200 shards" });

		// After a return to the expansion, only the live notice answers a blueprint.
		Host.Click("Expansion");
		Host.Wait(1.5f);
		Host.Click("Exit");
		Host.Wait(1.5f);
		Host.Click("Expansion");
		Host.Wait(1.5f);
		ExpansionWeapons.GiveTierBlueprint(2);
		Assert.True(InState(Engine.Find("Blueprint_Notice").transform, "Show"));

		// A chooser closes the panel that was opened last.
		foreach (string sButton in new string[] { "Menu", "Menu_Close", "Inventory", "Inventory_Close", "Menu", "Weapons_Button" })
			Host.Click(sButton);
		Assert.Null(Engine.Find("Menu_Panel"));
	}
}
