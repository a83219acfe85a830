/*
 * Exercises a second set of screens, with scenes named MainMenu and 1 to 5: PauseG, LevelComplete,
 * the InExitGameGUI dialog, the music manager and the ad scripts. Most tests build a level through
 * Host.Builder with only the objects under test and give the buttons rects on the 1280x800 screen.
 * They then drive the screens by clicks or through the static flags end.isover,
 * LevelComplete.isComplete and InExitGameGUI.isQuit. The ad scripts are checked through the
 * BannerView and InterstitialAd instances they create.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>The pause menu, mission complete, the quit dialog, music and ads, in missions "1" to "5".</summary>
public class ScreenTests : EngineTest
{
	public ScreenTests()
	{
		// Sets the scene order: MainMenu first, then missions 1 to 5.
		Host.BuildList("MainMenu", "1", "2", "3", "4", "5");
	}

	/// <summary>
	/// Builds the touch-control object CF-FPP and a PauseG, with its button rects on the 1280x800
	/// screen.
	/// </summary>
	private static PauseG Pause()
	{
		Scenes.Obj("CF-FPP");
		PauseG p = With<PauseG>("GUI");
		p.pause_btnR = new Rect(1180, 20, 80, 80);
		p.resumeR = new Rect(540, 260, 200, 60);
		p.restartR = new Rect(540, 340, 200, 60);
		p.MainMenuR = new Rect(540, 420, 200, 60);
		return p;
	}

	/// <summary>
	/// An AdmobAdds object sits beside the completion panel; its interstitial is read through
	/// InterstitialAd.Made.
	/// </summary>
	private static LevelComplete Complete()
	{
		AdmobAdds ads = With<AdmobAdds>("Ads");
		LevelComplete c = With<LevelComplete>("complete");
		c.restartR = new Rect(300, 660, 200, 60);
		c.MainMenuR = new Rect(540, 660, 200, 60);
		c.NextR = new Rect(780, 660, 200, 60);
		return c;
	}

	private static void Load(string level)
	{
		Host.Load(level);
		Host.Frame();
	}

	[Fact]
	public void PauseFreezesHidesTheControlsAndShowsTheMissionsBriefing()
	{
		for (int mission = 1; mission <= 5; mission++)
		{
			// The quit dialog's Update sets the time scale to 1 each frame; a script after it stays paused.
			Host.Builder(mission.ToString(), () => { Pause(); With<InExitGameGUI>("quit"); With<rotate>("turner"); });
			Load(mission.ToString());
			PauseG p = The<PauseG>("GUI");
			GameObject controls = GameObject.Find("CF-FPP");
			Transform turner = GameObject.Find("turner").transform;
			ClickAndRun(p.pause_btnR);
			Assert.Equal(0f, Time.timeScale);
			Host.Frame();
			Assert.False(controls.activeSelf);
			Assert.True(Drew("Paused"));
			// Each mission draws its own briefing exactly once, e.g. "Mission: 03 Objective" for
			// mission 3.
			Assert.Single(Host.Drawing, d => d.text != null && d.text.StartsWith("Mission: 0" + mission + " Objective"));
			// The turner's forward x shows whether time-driven rotation ran: it is unchanged over
			// 3 s while paused and changed after resume.
			float heading = turner.TransformDirection(new Vector3(0, 0, 1)).x;
			Host.Run(3f);
			Assert.Equal(heading, turner.TransformDirection(new Vector3(0, 0, 1)).x);
			ClickAndRun(p.resumeR);
			Assert.True(controls.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			Host.Run(3f);
			Assert.NotEqual(heading, turner.TransformDirection(new Vector3(0, 0, 1)).x);
		}
		// After the loop, mission 5 is loaded. Restart reloads it with time at 1, and Main Menu
		// then loads MainMenu.
		ClickAndRun(The<PauseG>("GUI").pause_btnR);
		ClickAndRun(The<PauseG>("GUI").restartR);
		Assert.Equal("5", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Host.Frame();
		ClickAndRun(The<PauseG>("GUI").pause_btnR);
		ClickAndRun(The<PauseG>("GUI").MainMenuR);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PauseAndResumeWorkWhereTheControlsGoByAnotherName()
	{
		Pause();
		// With the control object renamed to CF-fpp, pause and resume still work.
		GameObject.Find("CF-FPP").name = "CF-fpp";
		Host.Frame();
		PauseG p = The<PauseG>("GUI");
		ClickAndRun(p.pause_btnR);
		Host.Frame();
		Assert.True(Drew("Paused"));
		ClickAndRun(p.resumeR);
		Assert.False(p.isPaused);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseMenuIsHiddenWhileFailedCompleteOrQuitting()
	{
		Host.Builder("1", () => Pause());
		Load("1");
		// With no flag set, exactly one drawing is made.
		Assert.Single(Host.Drawing);
		// Each static flag in turn hides the whole pause GUI and blocks pausing, then is cleared
		// before the next one.
		foreach (System.Action<bool> flag in new System.Action<bool>[] { v => end.isover = v, v => LevelComplete.isComplete = v, v => InExitGameGUI.isQuit = v })
		{
			flag(true);
			ClickAndRun(The<PauseG>("GUI").pause_btnR);
			Assert.Empty(Host.Drawing);
			Assert.False(The<PauseG>("GUI").isPaused);
			flag(false);
		}
	}

	[Fact]
	public void CompletionUnlocksTheNextMissionAddsExperienceOnceAndShowsItsBriefing()
	{
		for (int mission = 1; mission <= 4; mission++)
		{
			Host.Builder(mission.ToString(), () => Complete());
			Load(mission.ToString());
			LevelComplete.isComplete = true;
			// Experience builds up across loads at 1000 per mission, so mission 4 ends at 4000.
			Host.Run(0.5f);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("Mission0" + (mission + 1)));
			Assert.Equal(1000 * mission, PlayerPrefs.GetInt("TotalExperience"));
			Assert.Equal(1, InterstitialAd.Made.Last().shows);
			Drawn next = Host.Drawing.Single(d => d.text == "Next Mission: 0" + (mission + 1));
			Assert.Equal("Mission0" + (mission + 1), next.texture.name);
			Assert.True(Drew("Total Experience:  " + 1000 * mission));
			// The panel left time frozen, so it is set back to 1 by hand before the next load.
			Time.timeScale = 1;
		}
		Host.Builder("5", () => Complete());
		Load("5");
		LevelComplete.isComplete = true;
		Host.Frame();
		// Mission 5 adds 2000, taking 4000 to 6000, and shows a completed line with no Start
		// Mission button.
		Assert.Equal(6000, PlayerPrefs.GetInt("TotalExperience"));
		Assert.True(Drew("Mission: 05 Completed"));
		Assert.DoesNotContain(Host.Drawing, d => d.text == "Start Mission");
	}

	[Fact]
	public void CompletionButtonsRestartExitAndStartTheNextMission()
	{
		Host.Builder("2", () => Complete());
		Host.Builder("3", () => Complete());
		Load("2");
		LevelComplete.isComplete = true;
		Host.Frame();
		ClickAndRun(The<LevelComplete>("complete").restartR);
		Assert.Equal("2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Host.Frame();
		LevelComplete.isComplete = true;
		Host.Frame();
		ClickAndRun(The<LevelComplete>("complete").MainMenuR);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		PlayerPrefs.SetInt("LevelUnlocked", 2);
		Load("2");
		LevelComplete.isComplete = true;
		Host.Frame();
		// Next raises LevelUnlocked from 2 to 3, but leaves 5 as it is when mission 3 is finished.
		ClickAndRun(The<LevelComplete>("complete").NextR);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelUnlocked"));
		Assert.Equal("3", Application.loadedLevelName);
		Host.Frame();
		LevelComplete.isComplete = true;
		PlayerPrefs.SetInt("LevelUnlocked", 5);
		Host.Frame();
		ClickAndRun(The<LevelComplete>("complete").NextR);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelUnlocked"));
		Assert.Equal("4", Application.loadedLevelName);
	}

	[Fact]
	public void QuitDialogFreezesTimeWhileUpAndNoClosesIt()
	{
		InExitGameGUI dialog = With<InExitGameGUI>("quit");
		dialog.yesR = new Rect(440, 400, 180, 60);
		dialog.noR = new Rect(660, 400, 180, 60);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		// isQuit is static; setting it raises the dialog, which holds time at 0 until No clears
		// it.
		InExitGameGUI.isQuit = true;
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drew("Do you really want to Quit the game?"));
		ClickAndRun(dialog.noR);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Drew("Do you really want to Quit the game?"));
		InExitGameGUI.isQuit = true;
		Host.Frame();
		ClickAndRun(dialog.yesR);
		Assert.Equal(1, Host.QuitRequests);
	}

	/// <summary>The clip is set as the inspector sets it, before the object wakes.</summary>
	private static void Music(AudioClip clip)
	{
		// The clip must be in place before the object becomes active, so the object is made
		// inactive first and the component added while it is inactive.
		GameObject manager = Scenes.Obj("music");
		manager.SetActive(false);
		manager.AddComponent<MusicManager>().sound = clip;
		manager.SetActive(true);
	}

	[Fact]
	public void OneMusicObjectSurvivesLevelLoadsAndTakesTheChosenClip()
	{
		AudioClip chosen = new AudioClip();
		foreach (string level in new[] { "1", "2" })
		{
			Host.Builder(level, () =>
			{
				GameObject music = Scenes.Obj("GameMusic");
				music.AddComponent<AudioSource>();
				music.AddComponent<MyUnitySingleton>();
				Music(chosen);
			});
		}
		PlayerPrefs.SetInt("Music", 1);
		Load("1");
		GameObject first = GameObject.Find("GameMusic");
		Assert.True(first.audio.isPlaying);
		Assert.Same(chosen, first.audio.clip);
		Load("2");
		Host.Frame();
		// Loading level 2 builds a second GameMusic, yet only the first object remains, and it
		// keeps playing.
		Assert.Same(first, Host.Objects.Single(o => o.name == "GameMusic"));
		Assert.True(first.audio.isPlaying);

		// With no MyUnitySingleton on GameMusic, its AudioSource is left with no clip.
		Host.Reset();
		Host.BuildList("1");
		Host.Builder("1", () =>
		{
			Scenes.Obj("GameMusic").AddComponent<AudioSource>();
			Music(chosen);
		});
		Load("1");
		Assert.Null(The<AudioSource>("GameMusic").clip);
	}

	[Fact]
	public void AdsLoadAtStartAndShowWhileTheirFlagsAreSet()
	{
		AdmobAdds ads = With<AdmobAdds>("Ads");
		Host.Frame();
		// Each created banner and interstitial is recorded in Made, which EngineTest's constructor
		// clears.
		BannerView banner = BannerView.Made.Single();
		InterstitialAd interstitial = InterstitialAd.Made.Single();
		Assert.Equal(1, banner.loads);
		Assert.True(interstitial.IsLoaded());
		Assert.False(banner.shown);
		Assert.Equal(0, interstitial.shows);
		ads.MainMenu_Banner = true;
		ads.GameOver_Interstitial = true;
		// Setting the flags shows the banner and shows the interstitial once; a further frame with
		// the flag still set does not show it again.
		Host.Frame();
		Assert.True(banner.shown);
		Assert.Equal(1, interstitial.shows);
		Host.Frame();
		Assert.Equal(1, interstitial.shows);
		// The static Hide calls, together with clearing the banner flag, take the banner down
		// without another interstitial show.
		AdmobAdds.Hide_Banner();
		AdmobAdds.Hide_Interstitial();
		ads.MainMenu_Banner = false;
		Host.Frame();
		Assert.False(banner.shown);
		Assert.Equal(1, interstitial.shows);
	}

	[Fact]
	public void ClickScriptsPassTheirCallToTheAdObjects()
	{
		AdmobVNTIS banner = With<AdmobVNTIS>("AdmobVNTISObject");
		AdmobVNTIS_Interstitial interstitial = With<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject");
		GameObject show = Scenes.Obj("show");
		show.AddComponent<GUIText>();
		show.AddComponent<clickToShowBanner>();
		GameObject hide = With<clickToHideBanner>("hide").gameObject;
		GameObject margin = With<clickToShowMargin>("margin").gameObject;
		GameObject align = With<clickToShowMarginAndThenAlign>("align").gameObject;
		GameObject rules = With<clickToShowRules>("rules").gameObject;
		GameObject load = With<clicktoloadinterstitial>("load").gameObject;
		Host.Frame();
		show.SendMessage("OnMouseDown");
		Assert.True(banner.bannerShown);
		// Showing the banner also writes a text into the GUIText on the same object.
		Assert.Equal("384 240", show.GetComponent<GUIText>().text);
		hide.SendMessage("OnMouseDown");
		Assert.False(banner.bannerShown);
		margin.SendMessage("OnMouseDown");
		Assert.Equal(0.3f, banner.marginX);
		rules.SendMessage("OnMouseDown");
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL }, banner.rules);
		// Align overwrites what margin and rules set: margins become 0.1 and 0, and the rules are
		// reduced to ALIGN_PARENT_BOTTOM.
		align.SendMessage("OnMouseDown");
		Assert.Equal(0.1f, banner.marginX);
		Assert.Equal(0f, banner.marginY);
		Assert.Equal(new[] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM }, banner.rules);
		load.SendMessage("OnMouseDown");
		Assert.Equal(1, interstitial.shown);
	}
}
