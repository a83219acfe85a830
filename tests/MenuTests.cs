/*
 * Checks the main menu, the mission selection and the four intro camera scripts. A test loads a
 * scene, runs one frame so the scripts start, clicks the centre of a button rect, and then reads
 * the loaded level, the draw calls and the ad components. Unlock state reaches the selection
 * screen only through PlayerPrefs set before the load. The intro tests build l2 by hand with
 * camps, a camera and a target, then step frames until the camera switches itself off.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the mission selection and the intro fly-throughs.</summary>
public class MenuTests : EngineTest
{
	public MenuTests()
	{
		Scenes.Register();
	}

	[Fact]
	public void PlayOnTheMainMenuLoadsMissionSelection()
	{
		Host.Load("mainmenu");
		Host.Frame();
		ClickAndRun(The<mainmenu>("menu").play);
		Assert.Equal("levelselection", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuAsksForAdsAndItsOverlaysGoAndComeBack()
	{
		Host.Load("mainmenu");
		Host.Frame();
		mainmenu m = The<mainmenu>("menu");
		// Right after the first frame the banner is shown and the interstitial has been asked for
		// once; the idle menu is eleven draw calls.
		Assert.True(m.banner.GetComponent<AdmobVNTIS>().bannerShown);
		Assert.Equal(1, m.interstitial.GetComponent<AdmobVNTIS_Interstitial>().shown);
		Assert.Equal(11, Host.Drawing.Count);

		ClickAndRun(m.moregames);
		Assert.Contains("play.google.com", Host.OpenedUrls.Single());

		ClickAndRun(m.quit);
		Host.Frame();
		Assert.True(Drew("Do You Want To Quit?"));
		// While the quit prompt is up, Play does nothing and the level stays mainmenu.
		ClickAndRun(m.play);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		ClickAndRun(m.no);
		Host.Frame();
		Assert.False(Drew("Do You Want To Quit?"));
		Assert.True(m.ismenu);
		ClickAndRun(m.quit);
		ClickAndRun(m.yes);
		Assert.Equal(1, Host.QuitRequests);

		// The flags are put back by hand so the menu is in its normal state before the
		// instructions are opened.
		m.isquit = false;
		m.ismenu = true;
		ClickAndRun(m.instruction);
		Host.Frame();
		Assert.Contains(Host.Drawing, d => d.text != null && d.text.StartsWith("Your Mission Should You Choose"));
		ClickAndRun(m.back);
		Assert.True(m.ismenu);
		Assert.False(m.help);
	}

	[Fact]
	public void MissionSelectionUnlocksEachMissionOnlyAtItsOwnValue()
	{
		// Each mission opens only at its own value: l2 at 1, l3 at 2, l4 at 3. So l3 set to 1
		// stays locked, while l4 set to 3 opens.
		PlayerPrefs.SetInt("l2", 1);
		PlayerPrefs.SetInt("l3", 1);
		PlayerPrefs.SetInt("l4", 3);
		Host.Load("levelselection");
		Host.Frame();
		levelselection s = The<levelselection>("levels");
		Assert.True(Drew("Mission 2"));
		Assert.False(Drew("Mission 3"));
		Assert.True(Drew("Mission 4"));
		// Only the three slots still locked draw a lock texture, in this order.
		Assert.Equal(new[] { s.lockR3, s.lockR5, s.lockR6 }, Host.Drawing.Where(d => d.kind == "Texture").Select(d => d.rect));

		ClickAndRun(s.level4);
		Assert.Equal("l4", Application.loadedLevelName);
		Host.Load("levelselection");
		Host.Frame();
		ClickAndRun(The<levelselection>("levels").back);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MissionOneIsAlwaysOpenAndTheOthersStartLocked()
	{
		Host.Load("levelselection");
		Host.Frame();
		// With no prefs set, five lock textures are drawn and Mission 1 still loads.
		Assert.Equal(5, Host.Drawing.Count(d => d.kind == "Texture"));
		ClickAndRun(The<levelselection>("levels").level1);
		Assert.Equal("l1", Application.loadedLevelName);
	}

	/// <summary>Each intro sits on its camera object, with the camps and what it looks at.</summary>
	private static MonoBehaviour Intro(Type script, string camera, string target)
	{
		Scenes.Mission();
		Scenes.Obj("camp1", 0, 0, 10);
		Scenes.Obj("camp2", 10, 0, 10);
		Scenes.Obj("camp3", 10, 0, 20);
		Scenes.Obj("camp4", 0, 0, 20);
		Scenes.Obj("camp5", 0, 0, 40);
		Scenes.Obj("soldier7");
		Scenes.Obj("tank2");
		Scenes.Obj(target, 50, 0, 50);
		MonoBehaviour intro = (MonoBehaviour)Add(Scenes.Obj(camera), script);
		// skip is set by reflection because the script is known only by its Type; a click lands at
		// its centre, (1175, 730).
		script.GetField("skip").SetValue(intro, new Rect(1100, 700, 150, 60));
		return intro;
	}

	/// <summary>Whether each of the player's controls is on: HUD, timer, health, touch controller and weapons.</summary>
	private static bool[] Controls()
	{
		return new[] { The<score>("score").enabled, The<time>("time").enabled, The<healthgui>("health").enabled,
			The<TouchController>("CF-fpp").enabled, The<WeaponSystem>("Weapons").enabled, The<Weapon>("M4").enabled };
	}

	[Theory]
	[InlineData(typeof(demomov), "democam", "soldier5")]
	[InlineData(typeof(cammov), "helicam2", "heli1")]
	[InlineData(typeof(cammov2), "hcam", "tank1")]
	[InlineData(typeof(level2cam), "helicam2", "heli1")]
	public void IntroFliesCampToCampThenHandsOverThePlayerControls(Type script, string camera, string target)
	{
		Host.Builder("l2", () => Intro(script, camera, target));
		Host.Load("l2");
		GameObject cam = GameObject.Find(camera);
		Host.Frame();
		// On the first frame the intro has turned off every one of the player's controls.
		Assert.DoesNotContain(true, Controls());
		Host.Run(1f);
		// One second in, the camera's z is about 5, with camp1 at z 10 ahead of it.
		Assert.Equal(5f, cam.transform.position.z, 0.2f);
		float nearest = float.MaxValue;
		// The loop ends once the camera deactivates itself, or after 1800 frames. Tracking the
		// closest approach to camp2 shows the flight passed within 3 units of it.
		for (int frame = 0; cam.activeSelf && frame < 1800; frame++)
		{
			Host.Frame();
			nearest = Math.Min(nearest, Vector3.Distance(cam.transform.position, GameObject.Find("camp2").transform.position));
		}
		Assert.False(cam.activeSelf);
		Assert.True(nearest < 3);
		Assert.DoesNotContain(false, Controls());
	}

	[Fact]
	public void SkipHandsOverAtOnce()
	{
		Host.Builder("l2", () => Intro(typeof(cammov2), "hcam", "tank1"));
		Host.Load("l2");
		Host.Frame();
		ClickAndRun(The<cammov2>("hcam").skip);
		// After one frame Find no longer sees hcam, and every control is back on.
		Assert.Null(GameObject.Find("hcam"));
		Assert.DoesNotContain(false, Controls());
	}
}
