/*
 * Checks that special unlocks in the player's rank list follow kill counters and a stored flag.
 * Ronin kills unlock the Pendant, Tengu kills unlock the Mask, and a key-value entry unlocks the
 * Queens_Staff.
 */
using Soomla;
using Xunit;
using W = UI_Menu_Disable.Choosable;

public class RankTests
{
	[Fact]
	public void SpecialUnlocksFollowKillCountsAndTheCompanionApp()
	{
		TestGame.Start();
		RankList rl = Kneersite.kPlayer.rlRanks;
		Soomla.Store.StoreInventory.GiveItem("DMS_SCORE", 1000000);

		// Nineteen kills leave the Pendant locked and the twentieth unlocks it, pinning the
		// threshold at exactly 20. The Tengu loop does the same at 100.
		for (int i = 0; i < 19; i++)
			StaticHelper.IncrementRoninKills();
		Assert.False(rl.IsUnlocked(Equipment.EquipmentType.Pendant));
		StaticHelper.IncrementRoninKills();
		Assert.True(rl.IsUnlocked(Equipment.EquipmentType.Pendant));

		for (int i = 0; i < 99; i++)
			StaticHelper.IncrementTenguKills();
		Assert.False(rl.IsUnlocked(Hats.HatType.Mask));
		StaticHelper.IncrementTenguKills();
		Assert.True(rl.IsUnlocked(Hats.HatType.Mask));

		Assert.False(rl.IsUnlocked(W.Queens_Staff));
		Assert.False(rl.IsUnlocked(Consumable.ConsumableType.Oath));
		Assert.Equal(-2, rl.GetUnlockNumber(W.Knights_Sword));
		KeyValueStorage.SetValue("Knight's Move Installed", "True");
		Assert.True(rl.IsUnlocked(W.Queens_Staff));
	}
}
