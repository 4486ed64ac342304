// The expansion's parts of the scene: its enemies, the stairs and the inventory.
using UnityEngine;
using Soomla.Store;
using P = ExpansionWeapons.Parts;

public static partial class Scenes
{
	static void BuildExpansion(GameObject goCanvas, Level_Blocks lb)
	{
		goExpansionButton.SetActive(false);
		ButtonWith<Exit>("Exit", goCanvas, "Back");

		lb.goStairs = Prefab(Ground("Stairs"));
		lb.goStairsEntrance = Prefab(Ground("Stairs_Entrance"));
		GameObject goCut = lb.goNormalEnemy.GetComponent<BaseEnemy>().goVerticalCut;
		lb.goRonin = Prefab(TwoPhaseEnemy<Ronin_Enemy>("Ronin_Enemy", goCut));
		GameObject goJojin = TwoPhaseEnemy<Jojin_Enemy>("Jojin_Enemy", goCut);
		goJojin.AddComponent<Rigidbody2D>();
		lb.goJojin = Prefab(goJojin);
		lb.goTengu = Prefab(Tengu(goCut));

		// The inventory: each expansion weapon with its two parts, and the gems.
		GameObject goInventory = Make("Inventory_Panel", goCanvas, 0, 0, false);
		MakeButton("Inventory", goCanvas, goInventory, "SetActive", true);
		ButtonWith<Menu_Close_Button>("Inventory_Close", goInventory, "Clicked");
		foreach (object[] o in WEAPONS)
		{
			if (o.Length <= 11)
				continue;
			InventoryWeapon iw = Make(o[0] + "_Inventory", goInventory).AddComponent<InventoryWeapon>();
			iw.sID = (string)o[2];
			iw.pPart1 = (P)o[11];
			iw.pPart2 = (P)o[12];
			iw.uiPart1 = MakeImage(o[11].ToString(), iw.gameObject);
			iw.uiPart2 = MakeImage(o[12].ToString(), iw.gameObject);
		}
		foreach (string sGem in new string[] { ShopAssets.DMS_GEM_TOPAZ_ID, ShopAssets.DMS_GEM_RUBY_ID, ShopAssets.DMS_GEM_AMETHYST_ID })
			MakeImage(sGem, goInventory).gameObject.AddComponent<InventoryGem>().sID = sGem;

		GameObject goNotice = Make("Blueprint_Notice", goCanvas);
		goNotice.AddComponent<BlueprintNotification>();
		goNotice.AddComponent<Animator>();
	}

	// A Ronin or Jojin: its attack kills the player unless a hit has sent it into recovery, whose
	// clip relocates it for the second attack.
	static GameObject TwoPhaseEnemy<T>(string sName, GameObject goCut) where T : Two_Phase_Enemies
	{
		GameObject go = Enemy<T>(sName, goCut, true);
		T e = go.GetComponent<T>();
		e.asMainSource = go.GetComponent<AudioSource>();
		e.asEffectSource = Make("Effect_Audio", go).AddComponent<AudioSource>();
		e.acHitSounds = Clips(sName + "_Hit", 3);
		e.acRecoverSound = new AudioClip(sName + "_Recover");
		Animator a = go.GetComponent<Animator>();
		a.AddClipEvent("First_Attack", 0.5f, "KillPlayer");
		a.AddClipEvent("Recover", 0, "Relocate");
		return go;
	}

	// The Tengu: legs on the root, the body sprite that flies off, four arms that come off one a
	// swipe, a blood spurt for each, and the head that falls at its death.
	static GameObject Tengu(GameObject goCut)
	{
		GameObject go = Enemy<Tengu_Enemy>("Tengu_Enemy", goCut, false);
		Tengu_Enemy t = go.GetComponent<Tengu_Enemy>();
		t.asMainSource = go.GetComponent<AudioSource>();
		t.asWingSource = Make("Wing_Audio", go).AddComponent<AudioSource>();
		t.acHurtSounds = Clips("Tengu_Hurt", 3);
		t.acWingSounds = Clips("Tengu_Wing", 2);
		t.acDeathSound = new AudioClip("Tengu_Death");
		t.acLandSound = new AudioClip("Tengu_Land");
		t.goSprite = Make("Tengu_Body", go, 0, 1);
		Renderer(t.goSprite, "Tengu_Body");
		t.goSprite.AddComponent<Animator>();
		t.goSprite.AddComponent<Rigidbody2D>();
		t.goArms = new GameObject[4];
		t.goBloodSpurts = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			t.goArms[i] = Make("Arm_" + i, t.goSprite, 0.5f, 0.5f - 0.3f * i);
			Renderer(t.goArms[i], "Tengu_Arm");
			t.goArms[i].AddComponent<Animator>();
			t.goArms[i].AddComponent<Rigidbody2D>().isKinematic = true;
			t.goArms[i].AddComponent<PolygonCollider2D>().isTrigger = true;
			t.goBloodSpurts[i] = Make("Blood_Spurt_" + i, t.goSprite, 0.5f, 0.5f - 0.3f * i, false);
			t.goBloodSpurts[i].AddComponent<ParticleSystem>();
		}
		t.goHead = Make("Head", t.goSprite, 0, 1, false);
		Renderer(t.goHead, "Tengu_Head");
		t.goHead.AddComponent<Rigidbody2D>();
		return go;
	}
}
