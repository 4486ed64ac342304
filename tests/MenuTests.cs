/*
 * Drives a started game through named clicks, pointer presses, drags and timed waits, then checks
 * what shows by object name, the time scale, audio clips and the text the game logs. Each test
 * begins with TestGame.Start and a seed. Later steps rely on the state the earlier ones left, so
 * the order inside a test matters. The tests cover tutorial slides, menu buttons and services,
 * music and sound cues, and page-snapping of a scroll list.
 */
using System.Collections.Generic;
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Engine.Find's result is compared with the stub's ==, so a destroyed object counts as not
	/// shown.
	/// </summary>
	static bool Shown(string sName)
	{
		return Engine.Find(sName) != null;
	}

	[Fact]
	public void TutorialShowsItsSlidesOnceAndPausesForEach()
	{
		TestGame.Start(1, bTutorial: true);
		Assert.True(Shown("Start_Slide"));
		Host.Click("Got_It");
		Assert.False(Shown("Start_Slide"));

		// Each slide pauses the game until it is clicked away, and shows once.
		Host.Pointer("Switch", true);
		Host.Wait(3);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Obstacle_Slide"));
		// An unchanged score across a full second shows that the pause stops play, not just the
		// screen.
		float fScore = Kneersite.kPlayer.fScore;
		Host.Wait(1);
		Assert.Equal(fScore, Kneersite.kPlayer.fScore);
		Host.Click("Tutorial_OK");
		Assert.Equal(1, Time.timeScale);
		List<string> lSlides = new List<string>();
		HashSet<BaseEnemy> hsObstacles = new HashSet<BaseEnemy>();
		// Each time the pause comes up, the callback records the active slide names and clicks it
		// away, so play keeps going for the 25 seconds.
		TestGame.Play(25, () =>
		{
			if (BaseEnemy.beNearestEnemy is Obstacle)
				hsObstacles.Add(BaseEnemy.beNearestEnemy);
			if (Time.timeScale == 0)
			{
				foreach (Transform t in Engine.Find("Tutorial_Panel").GetComponentsInChildren<Transform>())
					if (t.name.EndsWith("_Slide") && t.gameObject.activeSelf)
						lSlides.Add(t.name);
				Host.Click("Tutorial_OK");
			}
			return false;
		});
		Assert.True(Background_Music.bmMusic.asPlayer.isPlaying);
		// Distinct equals the list only when no name repeats, so no slide appeared twice.
		Assert.Equal(System.Linq.Enumerable.Distinct(lSlides), lSlides);
		Assert.Contains("Normal_Slide", lSlides);
		// More than one different obstacle was nearest at some point, so the run went past the
		// first one while slides kept appearing.
		Assert.True(hsObstacles.Count > 1);

		// The next play shows the currency slides, then never again.
		Host.Pointer("Switch", false);
		Host.Wait(0.5f);
		Host.Click("No");
		Host.Click("Back_To_Dojo");
		Host.Wait(1.5f);
		// The currency slides lock the Axes scroll list until Finish, as checked at 882.
		Assert.False(Engine.Find("Axes").GetComponent<ScrollRect>().enabled);
		foreach (string sSlide in new string[] { "Currency_Slide_1", "Currency_Slide_2" })
		{
			Assert.True(Shown(sSlide));
			Host.Click("Next");
		}
		Host.Click("Finish");
		Assert.False(Shown("Currency_Slide_3"));
		Assert.True(Engine.Find("Axes").GetComponent<ScrollRect>().enabled);
		// The Reset and the wait show that neither the start slide nor the currency slides come
		// back on a later visit.
		Kneersite.kPlayer.Reset(false);
		Host.Wait(1.5f);
		Assert.False(Shown("Start_Slide") || Shown("Currency_Slide_1"));

		// A full equipment charge shows its slide: Planned Approach keeps it full.
		StoreInventory.GiveItem(ShopAssets.DMS_CURRENCY_GOLD_ID, 2);
		foreach (string sButton in new string[] { "Consumables_Button", "Planned Approach", "Consumable_Buy_Gold", "Consumable_Select" })
			Host.Click(sButton);
		Assert.True(Shown("Equipment_Slide"));
		Assert.Equal(0, Time.timeScale);
		// A slide shown over another keeps the speed from before the first pause.
		Tutorial.tHandler.ShowSlide(Tutorial.Slides.Ronin);
		Host.Click("Tutorial_OK");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MenuButtonsReachTheSettingsAndTheServices()
	{
		TestGame.Start(1);
		Host.Click("Menu");
		Host.Click("Mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Shown("Waves"));
		Host.Click("Mute");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Shown("Waves"));

		Host.Click("Website");
		Host.Click("Leaderboards");
		Host.Click("Achievements");
		Host.Click("Google");
		Assert.Equal("Google_Sign_In", Engine.Find("Google").GetComponent<Image>().sprite.name);
		Host.Click("Facebook");
		// One Contains over the joined lines checks that all five clicks logged in this order. The
		// carriage returns are stripped so the match holds with either line ending.
		Assert.Contains("[url] https://www.example.com/runner\n[games] leaderboard UI not shown: not signed in\n[games] achievements UI not shown: not signed in\n[games] sign-in: not signed in (games-service stand-in)\n[profile] FACEBOOK login failed: no social network is reachable", TestGame.Output.Replace("\r", ""));
		Host.Drag("Pages", 0.3f);
		Host.Wait(1);
		// With three pages, a drag to 0.3 from 0 passes a sixth of a page, so the list snaps to
		// the middle page at 0.5.
		Assert.Equal(0.5f, Engine.Find("Pages").GetComponent<ScrollRect>().horizontalNormalizedPosition, 3);
		Host.Click("Menu_Close");
		Assert.False(Shown("Menu_Panel"));

		// Invite friends asks for a login first.
		Host.Pointer("Switch", true);
		Host.Pointer("Switch", false);
		Host.Wait(0.5f);
		Host.Click("No");
		Host.Click("Invite");
		Assert.EndsWith("[profile] FACEBOOK login failed: no social network is reachable\n", TestGame.Output.Replace("\r", ""));

		Host.Click("Menu");
		Host.Click("Quit");
		Assert.True(Engine.bQuit);
	}

	[Fact]
	public void MusicFadesToATrackAndSoundsFollowTheGame()
	{
		TestGame.Start(7);
		AudioSource asMusic = Background_Music.bmMusic.asPlayer;
		Assert.Equal("Title", asMusic.clip.name);
		Assert.True(asMusic.isPlaying);
		AudioSource asScroll = SoundContainer.esInstance.GetComponent<AudioSource>();
		Host.Click("Weapons_Button");
		Assert.Equal("Scroll_Open_0", asScroll.clip.name);
		Host.Click("Weapons_Button");
		Assert.Equal("Scroll_Close_0", asScroll.clip.name);
		Assert.True(asScroll.isPlaying);

		Host.Pointer("Switch", true);
		Host.Wait(2);
		Assert.InRange(asMusic.volume, 0.3f, 0.5f);

		// Slow motion starts and ends with its cues.
		AudioSource asSlomo = Background_Music.bmMusic.asSlomo;
		TestGame.Play(10, () => Time.timeScale < 1);
		Host.Wait(Host.FRAME);
		Assert.Equal("Slomo_Start", asSlomo.clip.name);
		Assert.Equal(0.5f, asMusic.volume);
		// The prompt's name is parsed back into the Swipe enum, so the test answers whichever
		// swipe the game asks for.
		Host.Swipe((QTE_Controller.Swipe)System.Enum.Parse(typeof(QTE_Controller.Swipe), TestGame.Prompt()));
		Host.Wait(Host.FRAME);
		Assert.Equal("Slomo_End", asSlomo.clip.name);
		Assert.True(asSlomo.isPlaying);

		TestGame.Play(5, () => asMusic.clip != null);
		// The last track can come as well.
		Assert.Equal("Track_3", asMusic.clip.name);
		Assert.True(asMusic.isPlaying);
	}

	[Fact]
	public void SnapScrollingRoundsToAPageTowardTheDrag()
	{
		TestGame.Start(1);
		Host.Click("Menu");
		ScrollRect sr = Engine.Find("Pages").GetComponent<ScrollRect>();
		// Three pages: a drag of more than a sixth of a page either way turns the page.
		float[,] fDrags = { { 0.05f, 0 }, { 0.1f, 0.5f }, { 0.45f, 0.5f }, { 0.4f, 0 }, { 0.95f, 1 }, { 0.9f, 0.5f } };
		for (int i = 0; i < fDrags.GetLength(0); i++)
		{
			Host.Drag("Pages", fDrags[i, 0]);
			Host.Wait(1);
			Assert.Equal(fDrags[i, 1], sr.horizontalNormalizedPosition, 3);
		}
		// With five pages the positions fall 0.25 apart. From 0.5, a drag to 0.3 snaps back one
		// page to 0.25.
		Engine.Find("Pages").GetComponent<Snap_Scrolling>().iPages = 5;
		Host.Drag("Pages", 0.3f);
		Host.Wait(1);
		Assert.Equal(0.25f, sr.horizontalNormalizedPosition, 3);
	}
}
