/*
 * Plays the mission levels l1 to l4, each built by Scenes.Mission, and checks the HUD score,
 * timer, health bar, pause, exit prompt, completion panel and failed screen. Tests set the score,
 * the health or the static end.isover flag directly, advance time with Host.Run, and read the time
 * scale, the drawn text and PlayerPrefs. Completion writes the unlock prefs that the selection
 * screen reads later, so one test walks the whole chain from l1 to the main menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The HUD with its pause, exit prompt and completion panel, the timer, health and the failed screen.</summary>
public class MissionTests : EngineTest
{
	public MissionTests()
	{
		Scenes.Register();
		foreach (string level in new[] { "l1", "l2", "l3", "l4" })
		{
			Host.Builder(level, () => Scenes.Mission());
		}
	}

	/// <summary>
	/// Loads the level and runs one frame so the scripts start before the score component is read.
	/// </summary>
	private static score Start(string level)
	{
		Host.Load(level);
		Host.Frame();
		return The<score>("score");
	}

	[Fact]
	public void ExactTargetScoreCompletesTheMissionAfterSixSecondsAndUnlocksTheNext()
	{
		string[] levels = { "l1", "l2", "l3", "l4" };
		// Targets are 100 points per soldier: 600 shows as Soldiers 0/6.
		int[] targets = { 600, 1200, 2000, 2500 };
		string[] next = { "l2", "l3", "l4", "mainmenu" };
		int[] seconds = { 100, 160, 250, 300 };
		Host.Load("l1");
		for (int i = 0; i < 4; i++)
		{
			// Each level after the first is the one that Next loaded, running with no reset of the time scale here.
			Host.Frame();
			score s = The<score>("score");
			Assert.Equal(levels[i], Application.loadedLevelName);
			Assert.True(Drew("Score 0"));
			Assert.True(Drew("Soldiers 0/" + targets[i] / 100));
			// A score above the target must not complete the mission. After 7 s the timer reads
			// the level's seconds minus 7, e.g. 100 - 7 = 93 on l1, and time still runs.
			s.GameScore = targets[i] + 100;
			Host.Run(7f);
			Assert.True(Drew("Time: " + (seconds[i] - 7)));
			Assert.Equal(1f, Time.timeScale);
			s.GameScore = targets[i];
			// Completion needs six seconds at exactly the target score: at 5.9 s time still runs,
			// and at 6.1 s it has stopped.
			Host.Run(5.9f);
			Assert.Equal(1f, Time.timeScale);
			Host.Run(0.2f);
			Assert.Equal(0f, Time.timeScale);
			Assert.False(The<TouchController>("CF-fpp").enabled);
			Assert.Contains(Host.Drawing, d => d.kind == "Button" && d.rect.Equals(s.next));
			ClickAndRun(s.next);
			Assert.Equal(next[i], Application.loadedLevelName);
		}
		Assert.Equal(1f, Time.timeScale);
		// Each Next stores the reached level's pref: l2 = 1, l3 = 2, l4 = 3.
		Assert.Equal(new[] { 1, 2, 3 }, new[] { "l2", "l3", "l4" }.Select(PlayerPrefs.GetInt));
		Host.Load("levelselection");
		Host.Frame();
		Assert.True(Drew("Mission 2") && Drew("Mission 3") && Drew("Mission 4"));
	}

	[Fact]
	public void CompletionPanelMainLoadsTheMainMenu()
	{
		score s = Start("l3");
		s.GameScore = 2000;
		Host.Run(6.1f);
		ClickAndRun(s.maintext);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesAndMutesAndResumeBringsBothBack()
	{
		score s = Start("l2");
		ClickAndRun(s.pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Camera.main.GetComponent<AudioSource>().mute);
		Assert.False(The<TouchController>("CF-fpp").enabled);
		// Pausing also asks for the interstitial once.
		Assert.Equal(1, The<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject").shown);
		ClickAndRun(s.resume);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Camera.main.GetComponent<AudioSource>().mute);
		Assert.True(The<TouchController>("CF-fpp").enabled);
		ClickAndRun(s.pause);
		ClickAndRun(s.menu);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseRestartReloadsTheMissionOfItsBuildIndex()
	{
		// l1 now opens on the democam intro, which is skipped here so the HUD is in play.
		Scenes.Register();
		Host.Load("l1");
		Host.Frame();
		demomov intro = The<demomov>("democam");
		ClickAndRun(intro.skip);
		ClickAndRun(The<score>("score").pause);
		ClickAndRun(The<score>("score").restart);
		Assert.Equal("l1", Application.loadedLevelName);
		// The intro component held from before the reload is found disabled afterwards.
		Assert.False(intro.enabled);
		Assert.Equal(1f, Time.timeScale);
		foreach (string level in new[] { "l2", "l3", "l4" })
		{
			score s = Start(level);
			ClickAndRun(s.pause);
			ClickAndRun(s.restart);
			Assert.Equal(level, Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void EscapeRaisesTheExitPromptAndNoResumes()
	{
		score s = Start("l2");
		// Escape freezes time and raises the exit prompt; No closes it and brings the time scale
		// back to 1.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Drew("Do you want to exit???"));
		ClickAndRun(s.notext);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Drew("Do you want to exit???"));
		Host.Press(KeyCode.Escape);
		Host.Frame();
		ClickAndRun(s.yestext);
		Assert.Equal(1, Host.QuitRequests);
	}

	[Fact]
	public void TimerCountsDownItsLevelsTimeAndFailsTheLevelBelowZero()
	{
		int[] seconds = { 100, 160, 250, 300 };
		for (int i = 0; i < 4; i++)
		{
			Start("l" + (i + 1));
			Assert.True(Drew("Time: " + seconds[i]));
		}
		Start("l1");
		// After 99 s the timer reads 1 and the level has not failed. Two seconds more take it
		// below zero, which fails the level and freezes time.
		Host.Run(99f, 0.5f);
		Assert.True(Drew("Time: 1"));
		Assert.False(end.isover);
		Host.Run(2f, 0.5f);
		Assert.True(end.isover);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void HazardsHurtThePlayerAndTheBarFollowsHealth()
	{
		Start("l1");
		Collider player = The<Collider>("Player");
		GameObject mine = Scenes.Obj("mine");
		mine.AddComponent<damage>();
		GameObject fire = Scenes.Obj("fire");
		fire.AddComponent<damage2>();
		GameObject gas = Scenes.Obj("gas");
		gas.AddComponent<damage3>();
		GameObject crate = Scenes.Obj("crate");
		Host.Frame();
		// The mine hurts by 15 and is gone by the next frame.
		mine.SendMessage("OnTriggerEnter", player);
		Host.Frame();
		Assert.Null(GameObject.Find("mine"));
		fire.SendMessage("OnTriggerEnter", player);
		fire.SendMessage("OnTriggerEnter", player);
		gas.SendMessage("OnTriggerEnter", player);
		// A collider other than the player's leaves health unchanged.
		fire.SendMessage("OnTriggerEnter", crate.AddComponent<Collider>());
		Host.Frame();
		// 260 - 15 - 10 - 10 - 4 = 221. Fire hurts on each enter, and the bar width follows the
		// health.
		Assert.Equal(260 - 15 - 10 - 10 - 4, The<healthcontrol>("Player").health);
		Assert.Equal(221f, The<healthgui>("health").logoBGR.width);
		Assert.Equal(221f, Host.Drawing.Last().rect.width);
		Assert.False(end.isover);
	}

	[Fact]
	public void HealthBelowOneFailsTheLevel()
	{
		Start("l2");
		// Health of exactly 1 keeps the level alive; 0.9 fails it, and the bar then reads width 1.
		The<healthcontrol>("Player").health = 1;
		Host.Frame();
		Assert.False(end.isover);
		The<healthcontrol>("Player").health = 0.9f;
		Host.Frame();
		Assert.True(end.isover);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, The<healthgui>("health").logoBGR.width);
	}

	[Fact]
	public void FailedScreenFreezesTheGameAndAsksForOneInterstitial()
	{
		Scenes.Register();
		Host.Load("l1");
		Host.Frame();
		ClickAndRun(The<demomov>("democam").skip);
		The<healthcontrol>("Player").health = 0;
		// Half a second after health reaches 0, the failed screen has frozen time, turned off the
		// HUD, timer, health bar and touch controls, and asked for one interstitial.
		Host.Run(0.5f);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(The<score>("score").enabled || The<time>("time").enabled || The<healthgui>("health").enabled || The<TouchController>("CF-fpp").enabled);
		Assert.Equal(1, The<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject").shown);
		end e = The<end>("end");
		ClickAndRun(e.quit);
		Host.Frame();
		Assert.True(Drew("Do You Want To Exit?"));
		// Yes counts one quit request; No then closes the prompt.
		ClickAndRun(e.yes);
		Assert.Equal(1, Host.QuitRequests);
		ClickAndRun(e.no);
		Host.Frame();
		Assert.False(Drew("Do You Want To Exit?"));
		ClickAndRun(e.menu);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		// Back in by Play, Mission 1 and Skip: the mission runs.
		Host.Frame();
		ClickAndRun(The<mainmenu>("menu").play);
		Host.Frame();
		ClickAndRun(The<levelselection>("levels").level1);
		Host.Frame();
		ClickAndRun(The<demomov>("democam").skip);
		// The timer reading 97 after 3 s shows that neither the failed flag nor the frozen time
		// scale carries into the new run.
		Host.Run(3f);
		Assert.True(Drew("Time: 97"));
	}

	[Fact]
	public void FailedScreenRestartReloadsTheMissionOfItsBuildIndex()
	{
		foreach (string level in new[] { "l1", "l2", "l3", "l4" })
		{
			Start(level);
			// end.isover is static, so setting it by hand raises the failed screen. Restart must
			// reload the same level and clear the flag.
			end.isover = true;
			Host.Frame();
			ClickAndRun(The<end>("end").restart);
			Assert.Equal(level, Application.loadedLevelName);
			Assert.Equal(1f, Time.timeScale);
			Host.Frame();
			Assert.False(end.isover);
		}
	}
}
