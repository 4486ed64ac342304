// The player: Kneersite, the hand with its 28 weapon slots, the torso, the camera, and the rank list.
using UnityEngine;
using W = UI_Menu_Disable.Choosable;
using T = Weapon.WeaponType;
using P = ExpansionWeapons.Parts;

public static partial class Scenes
{
	// Slot, type, item ID, speed, critical, range and score multipliers, shard, gold and reduced
	// gold price, forge seconds; the prices as in ShopAssets.
	static readonly object[][] WEAPONS = {
		new object[] { W.Cursed_Sword, T.Sword, "DMS_WEAPON_CURSED_KATANA", 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0 },
		new object[] { W.Cursed_Staff, T.Staff, "DMS_WEAPON_CURSED_STAFF", 0.9f, 0.9f, 1.2f, 1.0f, 0, 0, 0, 0 },
		new object[] { W.Cursed_Axe, T.Axe, "DMS_WEAPON_CURSED_AXE", 1.1f, 1.1f, 0.8f, 1.0f, 0, 0, 0, 0 },
		new object[] { W.Takeda_Spear, T.Staff, "DMS_WEAPON_TAKEDAS_SPEAR", 0.95f, 1.0f, 1.3f, 1.1f, 2500, 12, 6, 600 },
		new object[] { W.Hellfire, T.Sword, "DMS_WEAPON_HELLFIRE", 1.05f, 1.2f, 1.0f, 1.1f, 2500, 12, 6, 600 },
		new object[] { W.Masamune, T.Sword, "DMS_WEAPON_MASAMUNE", 1.1f, 1.2f, 1.1f, 1.2f, 5000, 25, 12, 1800 },
		new object[] { W.Vorpal_Blade, T.Sword, "DMS_WEAPON_VORPAL_BLADE", 1.15f, 1.3f, 1.0f, 1.3f, 8000, 40, 20, 3600 },
		new object[] { W.Cadeceus, T.Staff, "DMS_WEAPON_CADUCEUS", 1.0f, 1.1f, 1.4f, 1.2f, 5000, 25, 12, 1800 },
		new object[] { W.Pipistrelle_Axe, T.Axe, "DMS_WEAPON_PIPISTRELLE_AXE", 1.0f, 1.3f, 0.9f, 1.2f, 5000, 25, 12, 1800 },
		new object[] { W.Shinigami_Staff, T.Staff, "DMS_WEAPON_SHINIGAMI_STAFF", 1.0f, 1.2f, 1.4f, 1.3f, 8000, 40, 20, 3600 },
		new object[] { W.Kneersite_Sword, T.Sword, "DMS_WEAPON_KNEERSITE_KATANA", 1.2f, 1.3f, 1.1f, 1.5f, 10000, 50, 25, 7200 },
		new object[] { W.Kneersite_Staff, T.Staff, "DMS_WEAPON_KNEERSITE_STAFF", 1.1f, 1.2f, 1.5f, 1.5f, 10000, 50, 25, 7200 },
		new object[] { W.Kneersite_Axe, T.Axe, "DMS_WEAPON_KNEERSITE_AXE", 1.1f, 1.5f, 1.0f, 1.5f, 10000, 50, 25, 7200 },
		new object[] { W.Gamblers_Axe, T.Axe, "DMS_WEAPON_GAMBLERS_AXE", 1.2f, 1.5f, 1.0f, 1.8f, 20000, 100, 50, 14400 },
		new object[] { W.Deadmans_Blade, T.Sword, "DMS_WEAPON_DEADMANS_BLADE", 1.2f, 1.5f, 1.2f, 2.0f, 20000, 100, 50, 14400 },
		new object[] { W.Rooks_Axe, T.Axe, "DMS_WEAPON_ROOKS_AXE", 1.0f, 1.2f, 1.0f, 1.2f, 1000, 5, 3, 300 },
		new object[] { W.Queens_Staff, T.Staff, "DMS_WEAPON_QUEENS_STAFF", 1.0f, 1.1f, 1.3f, 1.2f, 1000, 5, 3, 300 },
		new object[] { W.Knights_Sword, T.Sword, "DMS_WEAPON_KNIGHTS_SWORD", 1.05f, 1.1f, 1.1f, 1.2f, 1000, 5, 3, 300 },
		new object[] { W.Kunasagi, T.Sword, "DMS_WEAPON_KUNASAGI", 1.1f, 1.2f, 1.1f, 1.3f, 0, 15, 15, 0, P.Forgotten_Blade, P.Imperial_Hilt },
		new object[] { W.Masakari, T.Axe, "DMS_WEAPON_MASAKARI", 1.1f, 1.4f, 0.9f, 1.3f, 0, 15, 15, 0, P.Tempered_Head, P.Handle_Of_Strength },
		new object[] { W.Amenonuhoko, T.Staff, "DMS_WEAPON_AMENONUBOKO", 1.0f, 1.2f, 1.4f, 1.3f, 0, 15, 15, 0, P.Heavenly_Spearhead, P.Staff_Of_The_Gods },
		new object[] { W.Pharsites_Sword, T.Sword, "DMS_WEAPON_PHARSITES_SWORD", 1.15f, 1.3f, 1.2f, 1.5f, 0, 30, 30, 0, P.Masters_Edge, P.Shinobi_Hilt },
		new object[] { W.Pharsites_Axe, T.Axe, "DMS_WEAPON_PHARSITES_AXE", 1.1f, 1.5f, 1.0f, 1.5f, 0, 30, 30, 0, P.Masters_Cleaver, P.Shinobi_Handle },
		new object[] { W.Pharsites_Spear, T.Staff, "DMS_WEAPON_PHARSITES_SPEAR", 1.05f, 1.3f, 1.5f, 1.5f, 0, 30, 30, 0, P.Masters_Point, P.Shinobi_Staff },
		new object[] { W.Tengu_Arm, T.Sword, "DMS_WEAPON_TENGU_ARM", 1.2f, 1.5f, 1.2f, 1.8f, 0, 60, 60, 0, P.Demons_Broken_Blade, P.Severed_Bone },
		new object[] { W.Tengu_Wing, T.Axe, "DMS_WEAPON_TENGU_WING", 1.2f, 1.6f, 1.0f, 1.8f, 0, 60, 60, 0, P.Demons_Wing, P.Devils_Grip },
		new object[] { W.Tengu_Leg, T.Staff, "DMS_WEAPON_TENGU_LEG", 1.1f, 1.5f, 1.5f, 1.8f, 0, 60, 60, 0, P.Demons_Skull, P.Devils_Backbone } };

	/// <summary>
	/// Builds the player tree: the hand with its renderers, sounds and weapons, then the torso,
	/// camera and ranks. The Kneersite returned is what BuildManagers and BuildScreens fill in
	/// further.
	/// </summary>
	static Kneersite BuildPlayer()
	{
		GameObject goPlayer = Make("Kneersite");
		Kneersite k = goPlayer.AddComponent<Kneersite>();

		GameObject goHand = Make("Hand", goPlayer);
		Left_Hand lh = goHand.AddComponent<Left_Hand>();
		Renderer(goHand, "Hand");
		k.aMain = goHand.AddComponent<Animator>();
		k.aMain.bTriggerRestarts = true;
		// The blood trail comes with the blow, while the enemy it killed is still the nearest.
		foreach (string sAttack in new string[] { "Normal_Sword", "Normal_Axe", "Normal_Staff", "Heavy_Sword", "Heavy_Axe", "Heavy_Staff", "Jump_Attack" })
			k.aMain.AddClipEvent(sAttack, 0, "CreateBloodTrail");
		k.aMain.AddClipEvent("Death_Chess", 0.5f, "CreatePiece");
		k.aMain.AddClipEvent("Weapon_Throw", 0.2f, "HideWeapon");
		goHand.AddComponent<Rigidbody2D>().isKinematic = true;
		k.lhHand = lh;
		lh.srLeftHand = Renderer(Make("Weapon", goHand, 0.5f, 0.5f), "Weapon");
		GameObject goHead = Make("Head", goHand, 0, 1);
		Renderer(goHead, "Head");
		lh.srHat = Renderer(Make("Hat", goHead));
		// The player and the hand hold the same hat renderer, so changing either one changes what
		// both show.
		k.srActualHat = lh.srHat;
		GameObject goBlood = Make("Blood_Trail", goHand, 1, 0, false);
		goBlood.AddComponent<ParticleSystem>();
		goBlood.AddComponent<BloodLevel>();
		lh.goBloodTrail = goBlood;
		lh.trTrail = Make("Trail", goHand).AddComponent<TrailRenderer>();
		lh.tHeadLocation = Make("Head_Location", goHand, 0.5f, 0.5f).transform;
		lh.asLeftHand = Make("Hand_Audio", goHand).AddComponent<AudioSource>();
		lh.asHitSource = Make("Hit_Audio", goHand).AddComponent<AudioSource>();
		lh.acWeaponSwings = Clips("Swing", 3);
		lh.acGrunts = Clips("Grunt", 2);

		// One chess-piece prefab with six sprites and a lifetime of 5 is shared through
		// lh.goChessPiece.
		GameObject goPiece = Prefab(Make("Chess_Piece"));
		goPiece.AddComponent<ChessPiece>().sPieces = Blanks("Chess_Piece", 6);
		Renderer(goPiece);
		goPiece.AddComponent<Lifetime>().fLifetime = 5;
		lh.goChessPiece = goPiece;

		GameObject goThrown = Prefab(Make("Thrown_Weapon"));
		goThrown.AddComponent<Thrown_Weapon>();
		Renderer(goThrown);
		goThrown.AddComponent<Rigidbody2D>();
		lh.goThrownWeapon = goThrown;

		GameObject goWeapons = Make("Weapons", goHand, 0, 0, false);
		// There are 28 slots but 27 rows, so any slot that no row names stays null.
		lh.Weapons = new Weapon[28];
		// Each column is unboxed by an exact cast, so a row must use an int literal for 0 and an f
		// literal for floats; 1.0 without the f would throw InvalidCastException.
		foreach (object[] o in WEAPONS)
		{
			// The enum name serves as the object's name, its sprite key and the prefix of its
			// icon.
			string sName = ((W)o[0]).ToString();
			GameObject goWeapon = Make(sName, goWeapons);
			Weapon w = goWeapon.AddComponent<Weapon>();
			Renderer(goWeapon, sName);
			w.cWeaponName = (W)o[0];
			w.wType = (T)o[1];
			w.sID = (string)o[2];
			// For the Hellfire row this gives speed 1.05, critical 1.2, range 1.0, score 1.1, 2500
			// shards, gold 12, reduced gold 6 and a 600-second forge.
			w.fSpeedMulti = (float)o[3];
			w.fCriticalMulti = (float)o[4];
			w.fRangeMulti = (float)o[5];
			w.fScoreMulti = (float)o[6];
			w.iShardCost = (int)o[7];
			w.iGoldCost = (int)o[8];
			w.iReducedGoldCost = (int)o[9];
			w.iForgeTime = (int)o[10];
			w.sIcon = Blank(sName + "_Icon");
			// Only rows longer than 11 carry two parts, at positions 11 and 12; BuildExpansion
			// reads the same positions for its inventory.
			if (o.Length > 11)
			{
				ExpansionWeapons ew = goWeapon.AddComponent<ExpansionWeapons>();
				ew.pWeaponPart1 = (P)o[11];
				ew.pWeaponPart2 = (P)o[12];
				ew.sWeaponPart1 = new Sprite(o[11].ToString(), 50, 70);
				ew.sWeaponPart2 = new Sprite(o[12].ToString(), 50, 70);
			}
			// The slot comes from the enum value, not from the row's place in the table.
			lh.Weapons[(int)w.cWeaponName] = w;
		}

		GameObject goTorso = Make("Torso", goPlayer, 0, 0.5f, false);
		k.rbTorso = goTorso.AddComponent<Rigidbody2D>();
		Renderer(goTorso, "Torso");
		k.srTorsoHat = Renderer(Make("Torso_Hat", goTorso));
		k.goAdrenaline = Make("Adrenaline", goPlayer, 0, 0, false);
		Make("Main Camera", goPlayer, 5, 1).AddComponent<Camera>();
		k.rlRanks = BuildRanks();
		return k;
	}
}
