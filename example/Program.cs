/*
 * Walks one scripted run from the main menu into Mission 1. Each step clicks or sends a message,
 * advances frames and then prints what the last frame drew. Clicks go through ClickOn, while hits
 * and the trigger go through SendMessage. The patrol and hit phases advance time with Host.Run,
 * which is needed because Host.Drawing holds only the most recent frame's draws.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part for a first mission: loads the scenes, runs frames, clicks, sends the weapon
/// kit's hits and the physics engine's triggers, and after each step prints what the GUI drew.
/// </summary>
public static class Program
{
	static void Show(string step)
	{
		Console.WriteLine("== " + step + " (level " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\")");
		foreach (Drawn d in Host.Drawing)
		{
			Console.WriteLine("   " + d);
		}
	}

	/// <summary>
	/// Clicks the centre of the rect, so (540, 260, 200x60) gives (640, 290). The first frame's GUI
	/// consumes the click. If that click requests a level, Frame loads it only at the end of that
	/// frame. The second frame is therefore the first in which the new scene's scripts start and
	/// draw.
	/// </summary>
	static void ClickOn(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
		Host.Frame();
		Host.Frame();
	}

	public static void Main()
	{
		Scenes.Register();
		Host.Load("mainmenu");
		// Load builds the scene at once, but nothing starts or draws until a frame runs, so Show
		// needs this frame first.
		Host.Frame();
		Show("main menu");
		Console.WriteLine("   banner shown: " + GameObject.Find("banner").GetComponent<AdmobVNTIS>().bannerShown
			+ ", interstitials asked: " + GameObject.Find("interstitial").GetComponent<AdmobVNTIS_Interstitial>().shown);

		ClickOn(GameObject.Find("menu").GetComponent<mainmenu>().play);
		Show("after Play");

		ClickOn(GameObject.Find("levels").GetComponent<levelselection>().level1);
		Show("after Mission 1: the intro");

		ClickOn(GameObject.Find("democam").GetComponent<demomov>().skip);
		Show("after Skip: the HUD");
		GameObject soldier = GameObject.Find("soldier");
		for (int i = 0; i < 3; i++)
		{
			Console.WriteLine("   soldier at " + soldier.transform.position + ", clip walking: " + soldier.GetComponent<Animation>().IsPlaying("MFT_Walking"));
			// Two seconds at the default 1/60 s per frame is 120 frames.
			Host.Run(2f);
		}
		for (int shot = 1; shot <= 4; shot++)
		{
			soldier.SendMessage("HitByBullet");
			Host.Run(0.5f);
			Animation clip = soldier.GetComponent<Animation>();
			Console.WriteLine("   hit " + shot + ": engaged " + AI4.hit + ", firing " + clip.IsPlaying("MFT_Fire_standing") + ", dying " + clip.IsPlaying("MFT_Die_knocked_forward")
				+ ", bullets fired " + Host.Objects.Count(o => o.name == "bullet(Clone)") + ", muzzle flashes " + Host.Objects.Count(o => o.name == "burst2(Clone)"));
		}
		Host.Run(1f);
		Console.WriteLine("   soldier in the scene: " + (GameObject.Find("soldier") != null));
		Show("after the kill");

		GameObject.Find("hazard").SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
		Host.Frame();
		Show("after the hazard");
	}
}
