// The menus and settings: the menu panel with its close button, sound, website, quit, the games
// service's boards, the sign-in toggles and the snap-scrolling pages; the button to the expansion.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static GameObject goExpansionButton;

	static void BuildMenus(GameObject goCanvas)
	{
		GoToScene gts = ButtonWith<GoToScene>("Expansion", goCanvas, "Clicked");
		gts.sName = "Expansion";
		goExpansionButton = gts.gameObject;

		GameObject goMenu = Make("Menu_Panel", goCanvas, 0, 0, false);
		MakeButton("Menu", goCanvas, goMenu, "SetActive", true);
		ButtonWith<Menu_Close_Button>("Menu_Close", goMenu, "Clicked");

		UI_Volume uv = ButtonWith<UI_Volume>("Mute", goMenu, "Clicked");
		uv.goWaves = MakeImage("Waves", uv.gameObject).gameObject;
		ButtonWith<Website>("Website", goMenu, "Clicked").sURL = "https://www.example.com/runner";
		ButtonWith<Exit>("Quit", goMenu, "Quit");
		ButtonWith<Leaderboards>("Leaderboards", goMenu, "Clicked");
		ButtonWith<Achievements>("Achievements", goMenu, "Clicked");

		Google_Sign_In gsi = goMenu.AddComponent<Google_Sign_In>();
		gsi.sSignIn = Blank("Google_Sign_In");
		gsi.sSignOut = Blank("Google_Sign_Out");
		gsi.sLogIn = Blank("Facebook_Log_In");
		gsi.sLogOut = Blank("Facebook_Log_Out");
		gsi.uiGoogle = MakeButton("Google", goMenu, gsi, "GoogleClicked").image;
		gsi.uiFB = MakeButton("Facebook", goMenu, gsi, "FBClicked").image;

		GameObject goPages = Make("Pages", goMenu);
		Snap_Scrolling ss = goPages.AddComponent<Snap_Scrolling>();
		ss.iPages = 3;
		ss.srScrollRect = goPages.AddComponent<ScrollRect>();
		MakeText("Page_1", goPages, "hold the switch to run; let go and you die.");
		MakeText("Page_2", goPages, "strike on the red mark for a critical hit.");
		MakeText("Page_3", goPages, "swipe the way the prompt shows.");
	}

	// A button with its own script, wired to one of the script's methods.
	static T ButtonWith<T>(string sName, GameObject goParent, string sMethod) where T : MonoBehaviour
	{
		Button b = MakeButton(sName, goParent, null, null);
		T t = b.gameObject.AddComponent<T>();
		b.onClick.AddPersistentListener(t, sMethod);
		return t;
	}
}
