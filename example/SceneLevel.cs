// The level: Level_Blocks with its difficulty tables, the ground blocks and the enemy prefabs with
// their critical markers, heads, blood and thrown weapons.
using UnityEngine;

public static partial class Scenes
{
	static Level_Blocks BuildLevel(bool bExpansion)
	{
		GameObject goLevel = Make("Level");
		Level_Blocks lb = goLevel.AddComponent<Level_Blocks>();
		lb.bExpansion = bExpansion;
		// Normal, heavy, ranged and obstacle counts; the first easy block is the forced empty one.
		lb.v4EasyBlocks = new Vector4[] { new Vector4(0, 0, 0, 0), new Vector4(1, 0, 0, 0), new Vector4(2, 0, 0, 0), new Vector4(1, 0, 0, 1) };
		lb.v4MediumBlocks = new Vector4[] { new Vector4(1, 1, 0, 0), new Vector4(1, 0, 1, 0), new Vector4(2, 0, 0, 1) };
		lb.v4HardBlocks = new Vector4[] { new Vector4(0, 2, 0, 0), new Vector4(1, 1, 1, 0), new Vector4(1, 1, 0, 1) };
		lb.v4MiniBossBlocks = new Vector4[] { new Vector4(1, 0, 0, 0), new Vector4(0, 1, 0, 0) };

		lb.goGround = Prefab(Ground("Ground"));
		GameObject goCut = Prefab(Make("Vertical_Cut"));
		Renderer(goCut, "Vertical_Cut");

		lb.goNormalEnemy = Prefab(Enemy<NormalEnemy>("Normal_Enemy", goCut, true));
		lb.goNormalEnemy.GetComponent<Animator>().AddClipEvent("Attack", 0.5f, "KillPlayer");
		lb.goHeavyEnemy = Prefab(Enemy<HeavyEnemy>("Heavy_Enemy", goCut, true));
		lb.goHeavyEnemy.GetComponent<Animator>().AddClipEvent("Attack", 0.5f, "KillPlayer");
		lb.goObstacle = Prefab(Enemy<Obstacle>("Obstacle", goCut, false));

		GameObject goRanged = Enemy<RangedEnemy>("Ranged_Enemy", goCut, true);
		RangedEnemy re = goRanged.GetComponent<RangedEnemy>();
		re.tSpawnPoint = Make("Spawn_Point", goRanged, -0.5f, 1).transform;
		re.goThrowable = Prefab(Make("Ranged_Weapon"));
		re.goThrowable.AddComponent<RangedEnemyWeapon>();
		Renderer(re.goThrowable, "Ranged_Weapon");
		re.goThrowable.AddComponent<AudioSource>();
		re.goThrowable.AddComponent<Rigidbody2D>();
		goRanged.GetComponent<Animator>().AddClipEvent("Attack", 0.5f, "Throw");
		lb.goRangedEnemy = Prefab(goRanged);

		GameObject goBoss = Enemy<MiniBossEnemy>("Mini_Boss", goCut, true);
		goBoss.GetComponent<MiniBossEnemy>().tSwordX = Make("Sword_X", goBoss, 0.5f, 1).transform;
		lb.goMiniBoss = Prefab(goBoss);

		Instantiate(lb.goGround, Vector3.zero, Quaternion.identity);
		return lb;
	}

	static GameObject Instantiate(GameObject go, Vector3 v3Position, Quaternion q)
	{
		return (GameObject)Object.Instantiate(go, v3Position, q);
	}

	// A block 20 wide with five enemy places and the point where the next block begins.
	static GameObject Ground(string sName)
	{
		GameObject go = Make(sName);
		Renderer(go, sName);
		Ground_Scroll gs = go.AddComponent<Ground_Scroll>();
		gs.goLocations = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			gs.goLocations[i] = Make("Location_" + i, go, 2 + 4 * i, 0);
			gs.goLocations[i].AddComponent<Enemy_Placer>();
		}
		gs.goBackgrounds = new GameObject[] { Make("Background_0", go, 0, 0, false), Make("Background_1", go, 0, 0, false) };
		Make("NextBlock", go, 20, 0);
		return go;
	}

	// An enemy with its sound and blood; a foe also has an animator, a critical marker and a head,
	// an obstacle has none.
	static GameObject Enemy<T>(string sName, GameObject goCut, bool bFoe) where T : BaseEnemy
	{
		GameObject go = Make(sName);
		T e = go.AddComponent<T>();
		Renderer(go, sName);
		go.AddComponent<AudioSource>();
		if (bFoe)
		{
			go.AddComponent<Animator>();
			e.goCritical = Make("Critical", go, 0, 2, false);
			Renderer(e.goCritical, "Critical");
			e.goHead = Make("Head", go, 0, 1.5f, false);
			Renderer(e.goHead, sName + "_Head");
			e.goHead.AddComponent<Rigidbody2D>();
			e.goVerticalCut = goCut;
		}
		GameObject goBlood = Make("Kill_Blood", go, 0, 1, false);
		goBlood.AddComponent<ParticleSystem>();
		goBlood.AddComponent<BloodLevel>();
		e.goKillBloodEffects = new GameObject[] { goBlood };
		return go;
	}
}
