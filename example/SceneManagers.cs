// The managers, the switch, the attack buttons and the HUD of the "Game" scene.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Must run before BuildScreens, which copies k.dsSwitch as set below. Managers hang under one
	/// "Managers" object, and the HUD goes on goCanvas.
	/// </summary>
	static void BuildManagers(GameObject goCanvas, Kneersite k)
	{
		GameObject goManagers = Make("Managers");

		Equipment e = Make("Equipment", goManagers).AddComponent<Equipment>();
		// Equipment's arrays line up by index, 13 entries each, with cost, ability, recharge, icon
		// and use clip. Index 6, for example, costs 2000, adds a tenth to the score and recharges
		// after 15 seconds. Index 11 costs 0, and its ability and recharge are both "none".
		e.iCost = new int[] { 200, 200, 500, 1500, 2000, 4000, 2000, 5000, 1000, 4000, 200, 0, 4000 };
		e.sAbility = new string[] { "absorbs a normal or heavy enemy that reaches you", "doubles the shards of each kill for 10 s",
			"every hit is critical for 10 s", "runs a fifth slower for 10 s", "the critical window is half as long again for 10 s",
			"no enemies for 10 s", "adds a tenth to your score", "every enemy that reaches you dies for 10 s",
			"absorbs a missed swipe, a ranged enemy or an obstacle", "sharper heavy attacks for 10 s", "absorbs a hit without a critical",
			"none", "the next critical doubles your combo" };
		e.sRecharge = new string[] { "10 criticals in a row", "5 criticals in a row", "5 critical hits", "30 seconds", "10 kills",
			"50 kills", "15 seconds, twice as long after each use", "60 seconds", "5 critical swipes", "10 heavy kills",
			"1 mini boss", "none", "5 kills" };
		e.sEquipIcons = Blanks("Equipment_Icon", 13);
		e.acEquipReady = new AudioClip("Equipment_Ready");
		e.acEquipUse = Clips("Equipment_Use", 13);
		// The sound source is kept only to be passed as the argument of the Use_Equipment button.
		AudioSource asEquipment = e.gameObject.AddComponent<AudioSource>();

		Consumable c = Make("Consumable", goManagers).AddComponent<Consumable>();
		// Cost, gold, ability and icon line up by index, 13 each. Index 4 costs 100, has gold 4,
		// and gives one more shard per kill. Index 11 is the empty slot.
		c.iCost = new int[] { 40, 40, 60, 60, 100, 60, 40, 100, 100, 100, 60, 0, 100 };
		c.iGold = new int[] { 1, 1, 2, 2, 4, 3, 3, 5, 4, 5, 1, 0, 5 };
		c.sAbility = new string[] { "survive one missed swipe", "run a tenth slower", "a quarter longer critical window",
			"the equipment stays charged until used", "one more shard for each kill", "start at 60 seconds with 600 score",
			"a hit without a critical keeps the combo", "a quarter more critical multiplier", "run a tenth faster",
			"half as much score again", "the mini boss asks for one swipe", "none", "twice the chance of gold" };
		c.sConsumableIcons = Blanks("Consumable_Icon", 13);

		Hats h = Make("Hats", goManagers).AddComponent<Hats>();
		// Icons, front hats and side hats line up by index, 16 each.
		h.sHatIcons = Blanks("Hat_Icon", 16);
		h.sFrontHats = Blanks("Hat_Front", 16);
		h.sSideHats = Blanks("Hat_Side", 16);

		GameObject goSounds = Make("Sounds", goManagers);
		goSounds.AddComponent<AudioSource>();
		SoundContainer sc = goSounds.AddComponent<SoundContainer>();
		sc.acWeaponHits = Clips("Weapon_Hit", 3);
		sc.acDeathSounds = Clips("Death", 3);
		sc.acSquelch = Clips("Squelch", 3);
		sc.acScrollOpen = Clips("Scroll_Open", 1);
		sc.acScrollClose = Clips("Scroll_Close", 1);
		sc.acRangedReflect = new AudioClip("Ranged_Reflect");

		QTE_Controller qte = Make("QTE", goManagers).AddComponent<QTE_Controller>();
		GameObject goSwipes = Make("Swipes", goCanvas);
		qte.aSwipes = new Animator[8];
		// The animator at index i belongs to the image named after (QTE_Controller.Swipe)i, so the
		// enum's order fixes each index. Status reports whichever of these is active.
		for (int i = 0; i < 8; i++)
			qte.aSwipes[i] = MakeImage(((QTE_Controller.Swipe)i).ToString(), goSwipes, false).gameObject.AddComponent<Animator>();

		GameObject goUI = Make("UI_Controller", goCanvas);
		goUI.AddComponent<UI_Controller>();
		Animator aUI = goUI.AddComponent<Animator>();
		// Both clip events call GiveGold halfway through their clip.
		aUI.AddClipEvent("Gold_Drop_UI", 0.5f, "GiveGold");
		// The mini boss's blood splatter cuts short the gold drop that its death may have started.
		aUI.AddClipEvent("Blood_Splatter", 0.5f, "GiveGold");

		Chooser_UI cui = Make("Chooser", goCanvas).AddComponent<Chooser_UI>();
		cui.aBack = Make("Chooser_Back", cui.gameObject).AddComponent<Animator>();

		GameObject goMusic = Make("Music");
		Background_Music bm = goMusic.AddComponent<Background_Music>();
		goMusic.AddComponent<AudioSource>();
		bm.asSlomo = Make("Slomo", goMusic).AddComponent<AudioSource>();
		// Four music clips, with Title at index 0 ahead of the three tracks.
		bm.acMusic = new AudioClip[] { new AudioClip("Title"), new AudioClip("Track_1"), new AudioClip("Track_2"), new AudioClip("Track_3") };
		bm.acSlomoStart = new AudioClip("Slomo_Start");
		bm.acSlomoEnd = new AudioClip("Slomo_End");

		// The switch is stored on the player, and BuildScreens hands it to the revive screen.
		k.dsSwitch = MakeImage("Switch", goCanvas).gameObject.AddComponent<Deadmans_Switch>();
		// Both attack buttons call k.Attack and differ only in the argument, false for the normal
		// attack and true for the heavy one.
		MakeButton("Attack", goCanvas, k, "Attack", false);
		MakeButton("Heavy_Attack", goCanvas, k, "Attack", true);
		MakeButton("Use_Equipment", goCanvas, e, "Use", asEquipment);

		Text tScore = MakeText("Score", goCanvas);
		tScore.gameObject.AddComponent<Score_UI>().uiScore = tScore;
		Gold_UI gui = Make("Gold", goCanvas).AddComponent<Gold_UI>();
		gui.uiScore = MakeText("Gold_Text", gui.gameObject);
		Shards_UI sui = Make("Shards", goCanvas).AddComponent<Shards_UI>();
		sui.uiScore = MakeText("Shards_Text", sui.gameObject);
		sui.uiShards = MakeImage("Shards_Icon", sui.gameObject);
		sui.sDoubleShards = Blank("Double_Shards");
		Highscore_UI hui = Make("Highscore", goCanvas).AddComponent<Highscore_UI>();
		hui.tHighscore = MakeText("Highscore_Text", hui.gameObject);
		Critical_UI crit = Make("Critical", goCanvas).AddComponent<Critical_UI>();
		crit.uiX = MakeImage("Critical_X", crit.gameObject);
		crit.uiText = MakeText("Critical_Text", crit.gameObject);
		crit.uiText.gameObject.AddComponent<Outline>();
		crit.sNormalX = Blank("Critical_X");
		crit.sBigX = Blank("Critical_Big_X");
	}
}
