// Combat: attacks, the combo and gold drops, swipe events, and the rules they rest on.
using System.Collections.Generic;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;
using E = Equipment.EquipmentType;
using S = QTE_Controller.Swipe;

public class CombatTests
{
	static int Gold()
	{
		return StoreInventory.GetItemBalance(ShopAssets.DMS_CURRENCY_GOLD_ID);
	}

	// Starts the run from the title.
	static Kneersite Run(int iSeed = 1)
	{
		TestGame.Start(iSeed);
		Host.Pointer("Switch", true);
		Host.Wait(0.1f);
		return Kneersite.kPlayer;
	}

	// A copy of a level prefab placed that far ahead of the player.
	static BaseEnemy Spawn(GameObject goPrefab, float fAhead)
	{
		GameObject go = (GameObject)Object.Instantiate(goPrefab, Kneersite.kPlayer.transform.position + Vector3.right * fAhead, Quaternion.identity);
		Host.Wait(Host.FRAME);
		return go.GetComponent<BaseEnemy>();
	}

	// Used at once: Planned Approach keeps the item charged.
	static void Equip(E eType)
	{
		Equipment.eType = eType;
		Consumable.cType = Consumable.ConsumableType.Planned_Approach;
		Equipment.eEquipment.Use();
	}

	// The swipe prompt shown and not ending, waiting up to three seconds for one.
	static string Prompt(float fWait = 3)
	{
		for (float f = 0; f <= fWait; f += Host.FRAME)
		{
			foreach (Animator a in QTE_Controller.qteController.aSwipes)
				if (a.gameObject.activeSelf && !a.GetCurrentAnimatorStateInfo(0).IsName("QTE_End"))
					return a.name;
			Host.Wait(Host.FRAME);
		}
		return null;
	}

	// One touch of that length from the middle of the screen at that angle, over that many frames.
	static void Touch(float fAngle, float fPixels = 300, int iFrames = 8)
	{
		Vector2 v2Way = new Vector2(Mathf.Cos(fAngle * Mathf.Deg2Rad), Mathf.Sin(fAngle * Mathf.Deg2Rad)) * fPixels;
		for (int i = 0; i <= iFrames; i++)
		{
			Input.SetTouch(i == 0 ? TouchPhase.Began : (i == iFrames ? TouchPhase.Ended : TouchPhase.Moved), new Vector2(960, 540) + v2Way * i / iFrames);
			Engine.Step(Host.FRAME);
		}
	}

	[Fact]
	public void AttacksKillInReachPayShardsBuildTheComboAndDropGold()
	{
		Kneersite k = Run(41);
		Level_Blocks lb = Level_Blocks.lbBlocks;
		k.fCritical = 9;
		BaseEnemy be = Spawn(lb.goNormalEnemy, 4);
		Host.Click("Attack");
		Host.Wait(1.1f);
		Assert.True(be == null);
		Assert.Equal(1, k.fShards);
		Assert.Equal(10, k.fCritical);
		Assert.Equal(1, Gold());

		be = Spawn(lb.goHeavyEnemy, 4);
		Host.Click("Heavy_Attack");
		Host.Wait(1);
		Assert.True(be == null);
		Assert.Equal(3, k.fShards);
		Assert.Equal(11, k.fCritical);

		// Nothing in reach: the swing breaks the combo.
		Host.Click("Attack");
		Assert.Equal(0, k.fCritical);

		Spawn(lb.goNormalEnemy, 1.5f);
		Host.Wait(1);
		Assert.NotNull(Engine.Find("Revive_Screen"));
	}

	[Fact]
	public void SwipeEventsAskTheirSwipesInSlowMotionAndPay()
	{
		// Foe, swipes asked for, shards, combo after the swipes and gold: the obstacle's swipe comes
		// inside the critical window, the others before it; the mini boss drops a gold at this seed.
		foreach (object[] o in new object[][] {
			new object[] { "Obstacle", new S[] { S.Up }, 0, 1, 0 },
			new object[] { "Ranged_Enemy", new S[] { S.Right }, 3, 0, 0 },
			new object[] { "Mini_Boss", new S[] { S.Right, S.Right_Up }, 10, 0, 1 } })
		{
			Kneersite k = Run(2);
			Level_Blocks lb = Level_Blocks.lbBlocks;
			BaseEnemy be = Spawn(new GameObject[] { lb.goObstacle, lb.goRangedEnemy, lb.goMiniBoss }.First(go => go.name == (string)o[0]), 10);
			foreach (S sw in (S[])o[1])
			{
				Assert.Equal(sw.ToString(), Prompt());
				Assert.Equal(0.2f, Time.timeScale);
				if (sw == S.Right_Up)
					Assert.Equal(((MiniBossEnemy)be).tSwordX.position, Engine.Find("Thrown_Weapon(Clone)").transform.position);
				if ((int)o[3] > 0)
					Host.Wait(1.1f);
				Host.Swipe(sw);
				Assert.Equal(1, Time.timeScale);
			}
			if (be is RangedEnemy)
				Assert.True(RangedEnemyWeapon.reWeapon.transform.localScale.x < 0);
			Host.Wait(1);
			Assert.True(be == null);
			Assert.Equal((int)o[2], k.fShards);
			Assert.Equal((int)o[3], k.fCritical);
			Assert.Equal((int)o[4], Gold());
			Assert.True(k.IsRunning());
		}
	}

	[Fact]
	public void AMissedSwipeKillsUnlessSecondChanceOrGlovesAbsorbIt()
	{
		for (int i = 0; i < 3; i++)
		{
			Kneersite k = Run();
			if (i == 1)
				Consumable.cType = Consumable.ConsumableType.Second_Chance;
			if (i == 2)
				Equip(E.Gloves);
			BaseEnemy be = Spawn(Level_Blocks.lbBlocks.goObstacle, 10);
			Assert.Equal("Up", Prompt());
			Host.Swipe(S.Down);
			Assert.Equal("Up", Prompt(0));
			Host.Wait(2);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal(i > 0, k.IsRunning());
			Assert.Equal(i > 0, be == null);
			Assert.Equal(Consumable.ConsumableType.None, Consumable.cType);
			Assert.False(Equipment.eEquipment.IsActive());
		}
	}

	[Fact]
	public void SwipesAreReadBySectorLengthAndDuration()
	{
		Run();
		Spawn(Level_Blocks.lbBlocks.goMiniBoss, 10);
		Assert.Equal("Right", Prompt());
		Touch(20);
		Touch(-20);
		Assert.Equal("Right", Prompt(0));
		Touch(-16);
		Assert.Equal("Right_Up", Prompt());
		Touch(16);
		Touch(65);
		Assert.Equal("Right_Up", Prompt(0));
		Touch(61);
		Assert.Null(Prompt(0));

		Run();
		Spawn(Level_Blocks.lbBlocks.goObstacle, 10);
		Assert.Equal("Up", Prompt());
		Touch(61);
		Touch(119);
		Touch(90, 190);
		Touch(90, 300, 5);
		Touch(90, 300, 31);
		Assert.Equal("Up", Prompt(0));
		Touch(115, 210, 7);
		Assert.Null(Prompt(0));
	}

	[Fact]
	public void UpdateCriticalFollowsEquipmentConsumablesAndTheGoldChance()
	{
		TestGame.Start();
		Kneersite k = Kneersite.kPlayer;
		k.fCritical = 3;
		Equip(E.Whetstone);
		k.UpdateCritical(false);
		Assert.Equal(4, k.fCritical);

		Equipment.eEquipment.Deactivate();
		Equip(E.Shield);
		k.UpdateCritical(false);
		Assert.Equal(4, k.fCritical);
		Assert.False(Equipment.eEquipment.IsActive());
		Consumable.cType = Consumable.ConsumableType.Riposte;
		k.UpdateCritical(false);
		Assert.Equal(4, k.fCritical);
		Assert.Equal(Consumable.ConsumableType.None, Consumable.cType);

		Equip(E.Pendant);
		k.UpdateCritical(true);
		Assert.Equal(8, k.fCritical);
		k.UpdateCritical(true);
		Assert.Equal(9, k.fCritical);

		// Seed 14 draws 0 of any range up to 20; seed 16 draws 1 of 20 and 0 of 10. Gold may drop
		// only at 10 (1 in 20) and at each 20 (1 in 10); Choji Oil halves the range.
		int iGold = 0;
		foreach (int[] c in new int[][] { new[] { 9, 14, 1 }, new[] { 10, 14, 0 }, new[] { 19, 14, 1 }, new[] { 29, 14, 0 }, new[] { 39, 14, 1 }, new[] { 9, 16, 0 }, new[] { 19, 16, 1 }, new[] { 9, 16, 1, 1 } })
		{
			if (c.Length > 3)
				Consumable.cType = Consumable.ConsumableType.Choji_Oil;
			k.fCritical = c[0];
			Random.InitState(c[1]);
			k.UpdateCritical(true);
			Host.Wait(0.6f);
			Assert.Equal(iGold += c[2], Gold());
		}
		// Two drops before the clip gives the gold are both given.
		UI_Controller.uiController.IncrementGold(1);
		UI_Controller.uiController.IncrementGold(1);
		Host.Wait(0.6f);
		Assert.Equal(iGold + 2, Gold());
	}

	[Fact]
	public void TheDifficultyTableDrawsHarderBlocksOverTime()
	{
		TestGame.Start(3);
		Level_Blocks lb = Level_Blocks.lbBlocks;
		List<string> lKinds = new List<string>();
		float fX = 1000;
		// Twenty blocks far ahead at the start, after 30 s and after 120 s of run.
		foreach (float fWait in new float[] { 0, 30, 90 })
		{
			// The difficulty clock starts with the run and goes on after the death.
			if (fWait == 30)
			{
				Host.Pointer("Switch", true);
				Host.Pointer("Switch", false);
			}
			Host.Wait(fWait);
			HashSet<GameObject> hsBefore = new HashSet<GameObject>(Engine.Objects);
			for (int i = 0; i < 20; i++, fX += 20)
				lb.NextBlock(new Vector3(fX, 0, 0));
			lKinds.Add(string.Join(" ", Engine.Objects.Where(go => !hsBefore.Contains(go) && go.GetComponent<BaseEnemy>() != null).Select(go => go.name.Replace("(Clone)", string.Empty)).Distinct().OrderBy(s => s)));
		}
		Assert.Equal(new string[] { "Normal_Enemy Obstacle", "Heavy_Enemy Normal_Enemy Obstacle Ranged_Enemy", "Heavy_Enemy Mini_Boss Normal_Enemy Obstacle Ranged_Enemy" }, lKinds);

		// A block with no heavy enemy never makes one, after a ranged enemy or an obstacle too.
		lb.v4EasyBlocks = new Vector4[] { Vector4.zero, new Vector4(1, 0, 1, 1) };
		lb.v4MediumBlocks = lb.v4HardBlocks = lb.v4MiniBossBlocks = lb.v4EasyBlocks;
		for (int i = 0; i < 20; i++, fX += 20)
			lb.NextBlock(new Vector3(fX, 0, 0));
		Assert.DoesNotContain(Engine.Objects, go => go.name == "Heavy_Enemy(Clone)" && go.transform.position.x > fX - 400);
	}

	[Fact]
	public void ArmourGlovesAndShogunStopTheEnemiesTheyCover()
	{
		Kneersite k = Run();
		Level_Blocks lb = Level_Blocks.lbBlocks;
		foreach (object[] o in new object[][] {
			new object[] { E.Armour, lb.goNormalEnemy, false }, new object[] { E.Armour, lb.goHeavyEnemy, false },
			new object[] { E.Gloves, lb.goObstacle, false }, new object[] { E.Gloves, lb.goRangedEnemy, false },
			new object[] { E.Shogun, lb.goHeavyEnemy, true }, new object[] { E.Shogun, lb.goObstacle, true } })
		{
			Equipment.eEquipment.Deactivate();
			Equip((E)o[0]);
			int iOutput = TestGame.Output.Length;
			BaseEnemy be = Spawn((GameObject)o[1], 0.5f);
			Host.Wait(0.6f);
			Assert.True(be == null);
			// Each foe stopped counts as one kill.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(TestGame.Output.Substring(iOutput), "event EVENT_ID_ENEMY_KILLED "));
			Assert.True(k.IsRunning());
			Assert.Equal((bool)o[2], Equipment.eEquipment.IsActive());
		}

		Equipment.eEquipment.Deactivate();
		Equip(E.Gloves);
		Spawn(lb.goNormalEnemy, 0.5f);
		Host.Wait(0.6f);
		Assert.NotNull(Engine.Find("Revive_Screen"));
	}
}
