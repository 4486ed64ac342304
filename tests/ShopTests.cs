/*
 * Exercises the shop choosers for weapons, equipment, consumables and hats, as well as ranks and
 * the forge. Tests grant currencies and score straight into the store, open a chooser, click items
 * and buttons by name, then check balances, equipped types and button states. Buttons reports each
 * button as y (interactable), n (not) or - (absent), so a whole panel's state can be compared as
 * one string. The aliases W, E, C and H shorten the weapon, equipment, consumable and hat enums.
 * Several tests rely on rank thresholds reached through DMS_SCORE and on prices that differ
 * between the shards and gold goods.
 */
using System;
using System.Linq;
using System.Reflection;
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using W = UI_Menu_Disable.Choosable;
using E = Equipment.EquipmentType;
using C = Consumable.ConsumableType;
using H = Hats.HatType;

public class ShopTests
{
	static string TextOf(string sName)
	{
		return Engine.Find(sName).GetComponent<Text>().text;
	}

	// Each named button as the player sees it: y interactable, n not, - not shown.
	static string Buttons(params string[] sNames)
	{
		// A name that Engine.Find cannot find gives "-" before any Button component is read.
		return string.Join(" ", sNames.Select(s => Engine.Find(s) == null ? "-" : Engine.Find(s).GetComponent<Button>().interactable ? "y" : "n"));
	}

	static void Give(string sId, int iAmount)
	{
		StoreInventory.GiveItem(sId, iAmount);
	}

	static void Open(string sChooser)
	{
		// Each chooser opens from a button named after it plus "_Button"; the half-second wait
		// lets the panel come up.
		Host.Click(sChooser + "_Button");
		Host.Wait(0.5f);
	}

	[Fact]
	public void EquipmentIsBoughtEquippedChargedAndUsed()
	{
		TestGame.Start();
		Give("DMS_CURRENCY_SHARDS", 2000);
		Give("DMS_CURRENCY_GOLD", 20);
		// Gold shows three digits with leading zeros, and shards use a group separator, as in
		// "2,001".
		Assert.Equal("020", TextOf("Gold_Text"));
		// Counters hidden while a balance changes show the new balance when shown again.
		GameObject[] goCounters = { Engine.Find("Gold"), Engine.Find("Shards") };
		Array.ForEach(goCounters, go => go.SetActive(false));
		Give("DMS_CURRENCY_GOLD", 1);
		Give("DMS_CURRENCY_SHARDS", 1);
		Array.ForEach(goCounters, go => go.SetActive(true));
		Assert.Equal("021 2,001", TextOf("Gold_Text") + " " + TextOf("Shards_Text"));
		Open("Equipment");
		Host.Click("Ninja Cache");
		Assert.Equal("adds a tenth to your score", TextOf("Equipment_Ability"));
		Assert.Equal("15 seconds, twice as long after each use", TextOf("Equipment_Recharge"));
		Assert.Equal("2,000 20", TextOf("Equipment_Shards_Cost") + " " + TextOf("Equipment_Gold_Cost"));
		// The 2,000-shard price is met, yet the shards button stays locked, while the 20-gold
		// button buys.
		Assert.Equal("Equipment_Buy_Shards is not interactable", Host.Click("Equipment_Buy_Shards"));
		Host.Click("Equipment_Buy_Gold");
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_EQUIPMENT_CACHE_ID));

		Host.Click("Equipment_Equip");
		// Shinobi Robes is the no-equipment choice, so equipping it sets E.None.
		Host.Click("Shinobi Robes");
		Host.Click("Equipment_Equip");
		Assert.Equal(E.None, Equipment.eType);
		Host.Click("Ninja Cache");
		Host.Click("Equipment_Equip");
		Assert.Equal(E.Cache, Equipment.eType);

		// The cache charges in 15 s, then adds a tenth to the score and needs twice as long.
		Host.Pointer("Switch", true);
		// Three seconds of a 15-second charge read as 0.2.
		Host.Wait(3);
		Assert.Equal(0.2f, Equipment.eEquipment.ChargeAmount(), 3);
		// Planned_Approach lets the cache be used before it is full.
		Consumable.cType = C.Planned_Approach;
		float fScore = Kneersite.kPlayer.fScore;
		Host.Click("Use_Equipment");
		// The score grows by a tenth, with up to 0.5 of slack for the time the click takes.
		Assert.InRange(Kneersite.kPlayer.fScore, fScore * 1.1f, fScore * 1.1f + 0.5f);
		// After one use the charge takes 30 s, so the same 3 s now reads 0.1.
		Assert.Equal(0.1f, Equipment.eEquipment.ChargeAmount(), 3);
	}

	[Fact]
	public void AConsumableIsBoughtSelectedAndSpentAtTheStartOfARun()
	{
		TestGame.Start();
		// The score grant reaches the ranks that unlock these consumables.
		Give("DMS_SCORE", 25000);
		Give("DMS_CURRENCY_SHARDS", 60);
		Give("DMS_CURRENCY_GOLD", 5);
		Open("Consumables");
		Host.Click("On Point");
		Assert.Equal("half as much score again", TextOf("Consumable_Ability"));
		Assert.Equal("Consumable_Buy_Shards is not interactable", Host.Click("Consumable_Buy_Shards"));
		// On Point is bought with gold and Ninja Start with shards, and Ninja Start is the one
		// selected.
		Host.Click("Consumable_Buy_Gold");
		Host.Click("Ninja Start");
		Host.Click("Consumable_Buy_Shards");
		Host.Click("Consumable_Select");
		Assert.Equal("01", TextOf("On Point_Text"));
		Assert.Equal(C.Ninja_Start, Consumable.cType);

		Host.Pointer("Switch", true);
		Host.Wait(1);
		// Only the selected consumable is spent when the run starts; the other keeps its count of
		// 1.
		Assert.Equal(0, StoreInventory.GetItemBalance(ShopAssets.DMS_CONSUME_NINJA_START_ID));
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_CONSUME_ON_POINT_ID));
		// After one second the score is around 610, and the level's private fTime reads 60 to 62.
		Assert.InRange(Kneersite.kPlayer.fScore, 605, 615);
		Assert.InRange((float)typeof(Level_Blocks).GetField("fTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Level_Blocks.lbBlocks), 60, 62);
	}

	[Fact]
	public void HatsAreBoughtWornAndTheMohawkComesByLike()
	{
		TestGame.Start();
		Give("DMS_SCORE", 1000);
		Give("DMS_CURRENCY_GOLD", 60);
		Open("Hats");
		Host.Click("Master's Hood");
		// Master's Hood shows its condition instead of being bought outright.
		Assert.Equal("Watch 100 ads", TextOf("Hat_Condition"));
		Host.Click("Tiger's Head");
		Host.Click("Hat_Buy");
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_HAT_TIGER_HEAD_ID));

		Host.Click("Mohawk");
		Assert.Equal("Like on fb", TextOf("Hat_Condition"));
		// Buying the mohawk logs a page open and grants the hat with no charge.
		Host.Click("Hat_Buy");
		Assert.Contains("[url] https://www.facebook.com/YOUR_FACEBOOK_PAGE_ID", TestGame.Output);
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_HAT_MOHAWK_ID));
		Host.Click("Hat_Equip");
		Host.Wait(0.1f);
		Assert.Equal(H.Mohawk, Hats.hSelectedHat);
		// Equipping sets the selected hat, and the hand's hat sprite follows after a frame.
		Assert.Equal("Hat_Side_5", Kneersite.kPlayer.lhHand.srHat.sprite.name);

		// Choosing None shows Hat_Side_9 and unequips the mohawk in the store.
		Host.Click("None");
		Host.Click("Hat_Equip");
		Host.Wait(0.1f);
		Assert.Equal("Hat_Side_9", Kneersite.kPlayer.lhHand.srHat.sprite.name);
		Assert.False(StoreInventory.IsVirtualGoodEquipped(ShopAssets.DMS_HAT_MOHAWK_ID));
	}

	[Fact]
	public void WeaponsAreBoughtForgedFromPartsAndWielded()
	{
		TestGame.Start();
		Host.Click("Expansion");
		Host.Wait(1);
		Give("DMS_SCORE", 3000);
		Give("DMS_CURRENCY_GOLD", 12);
		Give("DMS_CURRENCY_SHARDS", 2500);
		// Kunasagi is owned, and the three parts are given directly through ExpansionWeapons.
		Give(ShopAssets.DMS_WEAPON_KUNASAGI_ID, 1);
		ExpansionWeapons.GivePart(ExpansionWeapons.Parts.Ruby);
		ExpansionWeapons.GivePart(ExpansionWeapons.Parts.Forgotten_Blade);
		ExpansionWeapons.GivePart(ExpansionWeapons.Parts.Imperial_Hilt);
		Open("Weapons");
		Assert.Equal("rank\n04", TextOf("Hellfire_Text"));
		Host.Click("Hellfire");
		Assert.Equal("Weapon_Buy_Shards is not interactable", Host.Click("Weapon_Buy_Shards"));
		Host.Click("Weapon_Buy_Gold");
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_WEAPON_HELLFIRE_ID));
		// A gold purchase counts as forged at once.
		Assert.True(Forge_Manager.IsForged(ShopAssets.DMS_WEAPON_HELLFIRE_ID + "_FORGE", true));

		Host.Click("Kunasagi");
		// Forging needs a gem chosen first.
		Assert.Equal("Weapon_Forge is not interactable", Host.Click("Weapon_Forge"));
		// A gem chosen for one weapon is let go past a forged one, and has to be chosen again.
		Give(ShopAssets.DMS_WEAPON_MASAKARI_ID, 1);
		// A zero-second forge leaves Masakari already forged.
		Forge_Manager.StartForging(ShopAssets.DMS_WEAPON_MASAKARI_ID + "_FORGE", 0);
		Host.Click("Ruby_Gem");
		Host.Click("Masakari");
		Host.Click("Kunasagi");
		// Passing through the forged Masakari lets go of the ruby chosen for Kunasagi, so forging
		// is locked again until the ruby is chosen anew.
		Assert.Equal("Weapon_Forge is not interactable", Host.Click("Weapon_Forge"));
		Host.Click("Ruby_Gem");
		Host.Click("Weapon_Forge");
		// Forging spends the ruby.
		Assert.Equal(0, StoreInventory.GetItemBalance(ShopAssets.DMS_GEM_RUBY_ID));
		Host.Click("Weapon_Equip");

		Host.Pointer("Switch", true);
		Host.Wait(0.5f);
		// The forged Kunasagi sets a score multiplier of 1.3 once the run starts.
		Assert.Equal(1.3f, Kneersite.kPlayer.fScoreMultiplier);
		Host.Click("Attack");
		// The attack trail takes the colour (214, 85, 106) out of 255.
		Assert.Equal(new Color(214 / 255.0f, 85 / 255.0f, 106 / 255.0f), Kneersite.kPlayer.lhHand.trTrail.material.color);
	}

	[Fact]
	public void AReachedRankPaysItsGoldAndShowsThePopupOnce()
	{
		TestGame.Start();
		Rank_Unlock_Icon[] ruAmateur = Engine.Find("Amateur").GetComponent<Rank_Descriptions>().ruUnlocks;
		// The Amateur rank lists three unlock icons, in this order.
		Assert.Equal("Takeda_Spear_Icon Equipment_Icon_1 Consumable_Icon_1", string.Join(" ", ruAmateur.Select(r => r.sIcon.sprite.name)));
		Assert.Null(Engine.Find("Ranked_Up"));

		// 3,000 score reaches Amateur, which pays 4 gold.
		Give("DMS_SCORE", 3000);
		// Two reloads: the gold stays at 4 and the popup shows only on the first, so a rank pays
		// once.
		for (int i = 0; i < 2; i++)
		{
			Kneersite.kPlayer.Reset(false);
			Host.Wait(1);
			Assert.Equal("amateur 003,000", TextOf("Current_Rank") + " " + TextOf("Total_Score"));
			Assert.Equal(4, StoreInventory.GetItemBalance("DMS_CURRENCY_GOLD"));
			Assert.Equal(i == 0, Engine.Find("Ranked_Up") != null);
		}
		// The reached rank's image is tinted away from white, while the next rank stays white.
		Assert.NotEqual(Color.white, Engine.Find("Amateur").GetComponent<Image>().color);
		Assert.Equal(Color.white, Engine.Find("Amateur II").GetComponent<Image>().color);
	}

	[Fact]
	public void RanksUnlockByTotalScoreAndEveryShardItemHasOne()
	{
		TestGame.Start();
		RankList rl = Kneersite.kPlayer.rlRanks;
		Assert.False(rl.IsUnlocked(W.Cursed_Sword));
		// 2,999 is one short of the threshold for the spear, cat and Tread Lightly, while the
		// lower items are already unlocked.
		Give("DMS_SCORE", 2999);
		Assert.True(rl.IsUnlocked(W.Cursed_Axe) && rl.IsUnlocked(E.Armour) && rl.IsUnlocked(C.Second_Chance) && rl.IsUnlocked(H.Mohawk));
		Assert.False(rl.IsUnlocked(W.Takeda_Spear) || rl.IsUnlocked(E.Cat) || rl.IsUnlocked(C.Tread_Lightly));
		Give("DMS_SCORE", 1);
		Assert.True(rl.IsUnlocked(W.Takeda_Spear) && rl.IsUnlocked(E.Cat) && rl.IsUnlocked(C.Tread_Lightly));
		// Kunasagi and E.None never unlock by rank; Kunasagi's unlock number is -1.
		Assert.False(rl.IsUnlocked(W.Kunasagi) || rl.IsUnlocked(E.None));

		Assert.Equal(new int[] { 4, 14, 13, 13, -1 }, new int[] { rl.GetUnlockNumber(W.Hellfire), rl.GetUnlockNumber(eType: E.Shogun),
			rl.GetUnlockNumber(cType: C.On_Point), rl.GetUnlockNumber(hType: H.Dragon), rl.GetUnlockNumber(W.Kunasagi) });
		// Each weapon before Rooks_Axe, each equipment before Shield and each consumable before
		// Oath has a rank from 1 to 14.
		for (W w = W.Cursed_Sword; w < W.Rooks_Axe; w++)
			Assert.InRange(rl.GetUnlockNumber(w), 1, 14);
		for (int i = 0; i < (int)E.Shield; i++)
			Assert.InRange(rl.GetUnlockNumber(eType: (E)i), 1, 14);
		for (int i = 0; i < (int)C.Oath; i++)
			Assert.InRange(rl.GetUnlockNumber(cType: (C)i), 1, 14);
	}

	[Fact]
	public void AShardForgeRunsOnTheClockWithTheReducedGoldPrice()
	{
		TestGame.Start();
		string sForge = ShopAssets.DMS_WEAPON_TAKEDAS_SPEAR_ID + "_FORGE";
		Assert.False(Forge_Manager.IsForging(sForge, true) || Forge_Manager.IsForged(sForge, true));
		// A forge that was never started reads zero time remaining.
		Assert.Equal("00:00:00", Forge_Manager.ForgeTimeRemaining(sForge));
		// A forge started after a cached reading, or started again, is read anew.
		string sOther = ShopAssets.DMS_WEAPON_MASAMUNE_ID + "_FORGE";
		Assert.False(Forge_Manager.IsForging(sOther));
		// Restarting the same forge with 0 seconds is read anew, so it reads forged at once rather
		// than the cached running state.
		Forge_Manager.StartForging(sOther, 600);
		Assert.True(Forge_Manager.IsForging(sOther) && !Forge_Manager.IsForged(sOther));
		Forge_Manager.StartForging(sOther, 0);
		Assert.True(Forge_Manager.IsForged(sOther));

		Give("DMS_SCORE", 3000);
		Give("DMS_CURRENCY_SHARDS", 2500);
		Give("DMS_CURRENCY_GOLD", 6);
		Open("Weapons");
		Host.Click("Takeda_Spear");
		// With 6 gold against 12, only the shards button works.
		Assert.Equal("n y 12", Buttons("Weapon_Buy_Gold", "Weapon_Buy_Shards") + " " + TextOf("Weapon_Gold_Cost"));
		Host.Click("Weapon_Buy_Shards");
		Host.Wait(1);
		// Starting a shard forge halves the gold price to 6, which enables the gold button. The
		// timer reads just under ten minutes.
		Assert.Equal("y n 6", Buttons("Weapon_Buy_Gold", "Weapon_Buy_Shards") + " " + TextOf("Weapon_Gold_Cost"));
		Assert.Contains(TextOf("Forge_Time"), new string[] { "00:09:58", "00:09:59" });
		Assert.True(Forge_Manager.IsForging(sForge) && !Forge_Manager.IsForged(sForge));
		Assert.Equal(0, StoreInventory.GetItemBalance(ShopAssets.DMS_WEAPON_TAKEDAS_SPEAR_ID));

		// A restart gives the gold good its registered price again; the running forge keeps the
		// reduced one.
		Kneersite.kPlayer.lhHand.Weapons[(int)W.Takeda_Spear].GetGoldGood().PurchaseType = new PurchaseWithVirtualItem(ShopAssets.DMS_CURRENCY_GOLD_ID, 12);
		Host.Click("Hellfire");
		Host.Click("Takeda_Spear");
		Assert.Equal("y n 6", Buttons("Weapon_Buy_Gold", "Weapon_Buy_Shards") + " " + TextOf("Weapon_Gold_Cost"));

		// The ten minutes pass: the finish time is moved back; the cached reading keeps the old
		// time until the spear is chosen again.
		KeyValueStorage.SetValue(sForge, DateTime.Now.AddSeconds(-1).ToString());
		Assert.False(Forge_Manager.IsForged(sForge));
		Host.Click("Hellfire");
		Host.Click("Takeda_Spear");
		Host.Wait(0.1f);
		Assert.Equal(1, StoreInventory.GetItemBalance(ShopAssets.DMS_WEAPON_TAKEDAS_SPEAR_ID));
		// Once forged, the spear is owned, both buy buttons are gone and only Equip shows.
		Assert.Equal("- - y", Buttons("Weapon_Buy_Gold", "Weapon_Buy_Shards", "Weapon_Equip"));
	}

	[Fact]
	public void EachItemChargesByItsOwnRule()
	{
		TestGame.Start();
		Equipment e = Equipment.eEquipment;
		// Counters: 2 kills, 1 critical hit, 1 heavy kill, 1 critical swipe and 1 boss kill. A
		// critical streak of 3 and 2 s of running come next.
		e.IncrementKills();
		e.IncrementKills();
		e.IncrementCriticalHits();
		e.IncrementHeavyKills();
		e.IncrementCriticalQTEs();
		e.IncrementBossKills();
		Host.Pointer("Switch", true);
		Host.Wait(2);
		Kneersite.kPlayer.fCritical = 3;
		Host.Wait(0.02f);
		// Kills, criticals in a row, critical hits, heavy kills, critical swipes, boss kills and
		// seconds of the run.
		E[] eTypes = { E.Tea, E.Orders, E.Pendant, E.Armour, E.Cat, E.Whetstone, E.Claws, E.Gloves, E.Shield, E.Chain, E.Cache, E.Shogun, E.None };
		// Worked values: Tea reads 2 kills over 10 = 0.2, Shield reads 1 boss kill = 1, and Chain,
		// Cache and Shogun read 2 s over 30, 15 and 60 s. None reports -1.
		float[] fCharges = { 0.2f, 0.04f, 0.4f, 0.3f, 0.6f, 0.2f, 0.1f, 0.2f, 1, 2 / 30f, 2 / 15f, 2 / 60f, -1 };
		for (int i = 0; i < eTypes.Length; i++)
		{
			Equipment.eType = eTypes[i];
			Assert.Equal(fCharges[i], e.ChargeAmount(), 3);
		}

		Consumable.cType = C.Planned_Approach;
		// Planned_Approach overrides every rule with a full charge.
		Assert.Equal(1, e.ChargeAmount());
		Consumable.cType = C.None;
		Equipment.eType = E.Tea;
		// Below a full charge it cannot be used.
		e.Use();
		Assert.False(e.IsActive());
		// Eight more kills bring Tea to 10, a full charge, so the use takes effect.
		for (int i = 0; i < 8; i++)
			e.IncrementKills();
		e.Use();
		Host.Wait(1);
		Assert.True(e.ChargeAmount() < 1);
		// Tea sets the critical duration to 0.75, and Critical_Striking raises it by a quarter to
		// 0.9375.
		Assert.Equal(0.75f, Kneersite.kPlayer.fCriticalDuration, 3);
		Consumable.cType = C.Critical_Striking;
		Host.Wait(0.02f);
		Assert.Equal(0.9375f, Kneersite.kPlayer.fCriticalDuration, 3);
	}

	[Fact]
	public void BuyButtonsNeedTheRankAndTheMoney()
	{
		TestGame.Start();
		// 1,000 score, 200 shards and 2 gold reach some items' rank and price but not others'.
		Give("DMS_SCORE", 1000);
		Give("DMS_CURRENCY_SHARDS", 200);
		Give("DMS_CURRENCY_GOLD", 2);
		// The shards button's lock follows the weapon shown.
		Open("Weapons");
		Host.Click("Cursed_Axe");
		// The lock marker appears only for the rank-locked spear.
		Assert.Null(Engine.Find("Locked(Clone)"));
		Host.Click("Takeda_Spear");
		Assert.NotNull(Engine.Find("Locked(Clone)"));
		Open("Equipment");
		string[] sEquipment = { "Equipment_Buy_Gold", "Equipment_Buy_Shards", "Equipment_Equip" };
		Host.Click("Beckoning Cat");
		// Each string reads gold, shards, equip: the cat is affordable in gold only, the chain in
		// neither, the robes only equip, and the armour in both.
		Assert.Equal("y n -", Buttons(sEquipment));
		Host.Click("Iron Chain");
		Assert.Equal("n n -", Buttons(sEquipment));
		Host.Click("Shinobi Robes");
		Assert.Equal("- - y", Buttons(sEquipment));
		Host.Click("Samurai Armour");
		Assert.Equal("y y -", Buttons(sEquipment));
		Host.Click("Equipment_Buy_Gold");
		Assert.Equal("- - y", Buttons(sEquipment));
		// Every equipment other than None has a shards good priced in shards.
		Assert.All(Enum.GetValues(typeof(E)).Cast<E>().Where(e => e != E.None), e => Assert.Equal(ShopAssets.DMS_CURRENCY_SHARDS_ID, ((PurchaseWithVirtualItem)Equipment.eEquipment.GetShardGood((int)e).PurchaseType).TargetItemId));

		// A rank-locked consumable that is selected opens with its shards button locked.
		Give(ShopAssets.DMS_CONSUME_TREAD_LIGHTLY_ID, 1);
		Consumable.cType = C.Tread_Lightly;
		Open("Consumables");
		string[] sConsumables = { "Consumable_Buy_Gold", "Consumable_Buy_Shards", "Consumable_Select" };
		// Owned but rank-locked, Tread Lightly can be selected but not bought.
		Assert.Equal("n n y", Buttons(sConsumables));
		Host.Click("Second Chance");
		// Second Chance is not owned, so it can be bought with shards but not selected; with the
		// shards taken, nothing works.
		Assert.Equal("n y n", Buttons(sConsumables));
		StoreInventory.TakeItem("DMS_CURRENCY_SHARDS", 200);
		Host.Click("Second Chance");
		Assert.Equal("n n n", Buttons(sConsumables));

		Open("Hats");
		foreach (string sHat in new string[] { "Mohawk", "Ninja Cowl", "Welvovia Headphones", "Tiger's Head" })
		{
			Host.Click(sHat);
			// Of these hats, only the mohawk can be bought at this rank and gold.
			Assert.Equal(sHat == "Mohawk" ? "y" : "n", Buttons("Hat_Buy"));
		}
	}

	[Fact]
	public void EquippedGoodsPastNoneKeepTheirTypesAfterAReload()
	{
		TestGame.Start();
		foreach (string sId in new string[] { ShopAssets.DMS_EQUIPMENT_PENDANT_ID, ShopAssets.DMS_HAT_MASTER_HOOD_ID })
		{
			Give(sId, 1);
			StoreInventory.EquipVirtualGood(sId);
		}
		// After the reload, the equipped pendant and hood map back to their enum types, which both
		// lie past None.
		Kneersite.kPlayer.Reset(false);
		Host.Wait(1);
		Assert.Equal(E.Pendant, Equipment.eType);
		Assert.Equal(H.Hood, Hats.hSelectedHat);
	}
}
