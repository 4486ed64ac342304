// The scenes, built in code: they stand in for the scene files. Art and sounds are blank
// placeholders; numbers and texts are plain values, the prices the same as in ShopAssets.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("Loading", BuildLoading);
		// Game and Expansion share BuildGame and differ only in the flag, which reaches the level,
		// the tutorial and the expansion extras.
		Engine.RegisterScene("Game", () => BuildGame(false));
		Engine.RegisterScene("Expansion", () => BuildGame(true));
	}

	static GameObject Make(string sName, GameObject goParent = null, float fX = 0, float fY = 0, bool bActive = true)
	{
		GameObject go = new GameObject(sName);
		if (goParent != null)
			go.transform.SetParent(goParent.transform, false);
		go.transform.localPosition = new Vector3(fX, fY, 0);
		go.SetActive(bActive);
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		// Returns the same object, so the call can be used inside an assignment.
		Engine.MakePrefab(go);
		return go;
	}

	static Sprite Blank(string sName)
	{
		return new Sprite(sName);
	}

	static Sprite[] Blanks(string sName, int iCount)
	{
		// Names run from _0 to _(iCount-1): Blanks("Gem", 3) gives Gem_0, Gem_1 and Gem_2. A count
		// of zero gives an empty array.
		Sprite[] sprites = new Sprite[iCount];
		for (int i = 0; i < iCount; i++)
			sprites[i] = Blank(sName + "_" + i);
		return sprites;
	}

	static AudioClip[] Clips(string sName, int iCount)
	{
		AudioClip[] clips = new AudioClip[iCount];
		for (int i = 0; i < iCount; i++)
			clips[i] = new AudioClip(sName + "_" + i);
		return clips;
	}

	static SpriteRenderer Renderer(GameObject go, string sSprite = null)
	{
		SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
		// With no name given, the renderer has no sprite.
		sr.sprite = sSprite == null ? null : Blank(sSprite);
		return sr;
	}

	static Text MakeText(string sName, GameObject goParent, string sText = "")
	{
		Text t = Make(sName, goParent).AddComponent<Text>();
		t.text = sText;
		return t;
	}

	static Image MakeImage(string sName, GameObject goParent, bool bActive = true)
	{
		Image i = Make(sName, goParent, 0, 0, bActive).AddComponent<Image>();
		// The image's sprite is named after the object.
		i.sprite = Blank(sName);
		return i;
	}

	// A button wired to a method of a script, as the scene wires it.
	static Button MakeButton(string sName, GameObject goParent, UnityEngine.Object oTarget, string sMethod, object oArg = null)
	{
		GameObject go = MakeImage(sName, goParent).gameObject;
		Button b = go.AddComponent<Button>();
		// Without a target no listener is added; oArg is passed along with the method name.
		if (oTarget != null)
			b.onClick.AddPersistentListener(oTarget, sMethod, oArg);
		return b;
	}

	static void BuildLoading()
	{
		GameObject goLoader = Make("Loader");
		GameObject goScreen = Make("Loading_Screen", goLoader);
		Loading_Animation la = goScreen.AddComponent<Loading_Animation>();
		la.sBodyFrames = Blanks("Loading_Body", 4);
		la.sHeadFrames = Blanks("Loading_Head", 4);
		la.uiBody = MakeImage("Loading_Body", goScreen);
		la.uiHead = MakeImage("Loading_Head", goScreen);
		Loading_UI lui = goLoader.AddComponent<Loading_UI>();
		// The Animator sits on the loading screen object, not on the loader that holds Loading_UI.
		lui.aLoading = goScreen.AddComponent<Animator>();
		lui.tHintBox = MakeText("Hint", goScreen);
		lui.sHints = new string[] {
			"Hold the switch to run; let go and you die.",
			"Attack while the red mark shows for a critical hit.",
			"Swipe the way the prompt shows.",
			"Shards buy weapons; gold forges them at once.",
			"Every rank you reach pays gold." };
		goLoader.AddComponent<GUI_SoomlaStore>();
		Make("Google_Play").AddComponent<Google_Play_Handler>();
	}

	static void BuildGame(bool bExpansion)
	{
		GameObject goCanvas = Make("Canvas");
		Kneersite k = BuildPlayer();
		BuildManagers(goCanvas, k);
		// BuildExpansion needs the Level_Blocks returned here.
		Level_Blocks lb = BuildLevel(bExpansion);
		BuildScreens(goCanvas, k);
		// BuildShop looks up Chooser_UI, Equipment, Consumable and Hats among the objects that
		// exist when it runs, so calling it earlier can leave those lookups empty.
		BuildShop(goCanvas, k);
		BuildTutorial(goCanvas, bExpansion);
		BuildMenus(goCanvas);
		if (bExpansion)
			BuildExpansion(goCanvas, lb);
	}
}
