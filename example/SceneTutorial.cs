// The tutorial slides: the start slide, the currency slides of the first play, and one slide for each
// enemy, the critical hit, the equipment and the weapons, shown on the main panel.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Builds the Tutorial component and fills its slide fields, and every slide starts inactive.
	/// bExpansion is only stored on the component: the expansion enemy slides are built in either
	/// case.
	/// </summary>
	static void BuildTutorial(GameObject goCanvas, bool bExpansion)
	{
		GameObject goTutorial = Make("Tutorial", goCanvas);
		Tutorial t = goTutorial.AddComponent<Tutorial>();
		t.bExpansion = bExpansion;
		// The Axes scroll view is a child of the canvas, not of the Tutorial object.
		t.srAxes = Make("Axes", goCanvas).AddComponent<ScrollRect>();

		t.goStartTutorial = Slide("Start_Slide", goTutorial, "hold the switch to run. let go and you die.");
		MakeButton("Got_It", t.goStartTutorial, t, "CloseStartSlide");

		string[] sCurrencies = {
			"shards: every kill pays them. they buy weapons, equipment and consumables.",
			"gold: a rare drop. it buys at once and pays for a revive.",
			"ranks: your total score raises your rank and unlocks new items." };
		t.goCurrencySlides = new GameObject[sCurrencies.Length];
		for (int i = 0; i < sCurrencies.Length; i++)
		{
			// Every currency slide except the last gets a Next button to ChangeSlide, and the last
			// gets Finish to FinishTutorial. With three texts, slides 1 and 2 get Next and slide 3
			// gets Finish; adding a text adds a slide and moves Finish to it.
			t.goCurrencySlides[i] = Slide("Currency_Slide_" + (i + 1), goTutorial, sCurrencies[i]);
			if (i < sCurrencies.Length - 1)
				MakeButton("Next", t.goCurrencySlides[i], t, "ChangeSlide");
			else
				MakeButton("Finish", t.goCurrencySlides[i], t, "FinishTutorial");
		}

		// The enemy, critical, equipment and weapon slides sit under this inactive panel, so a
		// slide shows only while both the panel and the slide are active.
		t.goMainPanel = Make("Tutorial_Panel", goTutorial, 0, 0, false);
		MakeButton("Tutorial_OK", t.goMainPanel, t, "Clicked");
		t.goNormalEnemy = Slide("Normal_Slide", t.goMainPanel, "attack the swordsman when he is in reach.");
		t.goHeavyEnemy = Slide("Heavy_Slide", t.goMainPanel, "armoured enemies only fall to the heavy attack.");
		t.goRanged = Slide("Ranged_Slide", t.goMainPanel, "swipe as shown to send the knife back.");
		t.goObstacle = Slide("Obstacle_Slide", t.goMainPanel, "swipe up to jump the obstacle.");
		t.goCritical = Slide("Critical_Slide", t.goMainPanel, "hits on the red mark are critical and raise your combo.");
		t.goEquipment = Slide("Equipment_Slide", t.goMainPanel, "your equipment is charged: tap it to use it.");
		t.goRonin = Slide("Ronin_Slide", t.goMainPanel, "the ronin parries normal attacks: break his guard with a heavy one, then finish him.");
		t.goJonin = Slide("Jojin_Slide", t.goMainPanel, "hit the jojin once, then swipe as he drops on you.");
		t.goTengu = Slide("Tengu_Slide", t.goMainPanel, "every swipe cuts off one of the tengu's arms.");
		t.goWeapons = Slide("Weapons_Slide", t.goMainPanel, "each weapon has its own speed, range, critical and score.");
		t.goWeapons2 = Slide("Weapons2_Slide", t.goMainPanel, "forge new weapons with shards or buy them with gold.");
	}

	// A slide, hidden until the tutorial shows it.
	static GameObject Slide(string sName, GameObject goParent, string sText)
	{
		// Made inactive, so the slide stays hidden until the tutorial activates it.
		GameObject go = Make(sName, goParent, 0, 0, false);
		MakeText(sName + "_Text", go, sText);
		return go;
	}
}
