/*
 * Builds each scene when the host loads its level, from plain named objects, the scripts attached
 * to them, and the rects and links those scripts read. Register maps level names to builders.
 * Mission supplies the objects shared by every mission, and Mission1 adds that level's landmarks,
 * soldier and hazard on top.
 */
using UnityEngine;

/// <summary>
/// The scenes the host builds: only the named objects that the scripts look up, with their rects
/// laid out on the 1280x800 screen so that no two buttons overlap.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Build order fixes the level indices: mainmenu is 0 and l4 is 5. l2 to l4 have no
		// builder, so loading one of them clears the scene and leaves it empty.
		Host.BuildList("mainmenu", "levelselection", "l1", "l2", "l3", "l4");
		Host.Builder("mainmenu", () => MainMenu());
		Host.Builder("levelselection", () => LevelSelection());
		Host.Builder("l1", () => Mission1());
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	public static mainmenu MainMenu()
	{
		mainmenu m = Obj("menu").AddComponent<mainmenu>();
		m.banner = Obj("banner").AddComponent<AdmobVNTIS>().gameObject;
		m.interstitial = Obj("interstitial").AddComponent<AdmobVNTIS_Interstitial>().gameObject;
		m.play = new Rect(540, 260, 200, 60);
		m.moregames = new Rect(540, 340, 200, 60);
		m.quit = new Rect(540, 420, 200, 60);
		m.instruction = new Rect(540, 500, 200, 60);
		m.yes = new Rect(300, 620, 150, 60);
		m.no = new Rect(830, 620, 150, 60);
		m.back = new Rect(540, 700, 200, 60);
		return m;
	}

	public static levelselection LevelSelection()
	{
		levelselection s = Obj("levels").AddComponent<levelselection>();
		s.level1 = new Rect(100, 300, 180, 120);
		// Each lock rect equals its level's button rect. lockR5 and lockR6 have no button, and
		// lockR6 is 160 wide so that it ends at 1260, inside the 1280 screen.
		s.level2 = s.lockR2 = new Rect(300, 300, 180, 120);
		s.level3 = s.lockR3 = new Rect(500, 300, 180, 120);
		s.level4 = s.lockR4 = new Rect(700, 300, 180, 120);
		s.lockR5 = new Rect(900, 300, 180, 120);
		s.lockR6 = new Rect(1100, 300, 160, 120);
		s.lockTex2 = s.lockTex3 = s.lockTex4 = s.lockTex5 = s.lockTex6 = (Texture2D)Resources.Load("lock", typeof(Texture2D));
		s.back = new Rect(40, 700, 160, 60);
		return s;
	}

	/// <summary>What every mission has: HUD, timer, health, the failed screen, the player and the touch controller.</summary>
	public static score Mission()
	{
		GameObject ads = Obj("AdmobVNTISInterstitialObject");
		ads.AddComponent<AdmobVNTIS_Interstitial>();
		score s = Obj("score").AddComponent<score>();
		s.interstitial = ads;
		s.scoreR = new Rect(20, 20, 200, 40);
		s.counter = new Rect(20, 70, 200, 40);
		s.pause = new Rect(1180, 20, 80, 80);
		s.resume = new Rect(540, 260, 200, 60);
		s.restart = new Rect(540, 340, 200, 60);
		s.menu = new Rect(540, 420, 200, 60);
		s.maintext = new Rect(420, 500, 200, 60);
		s.next = new Rect(660, 500, 200, 60);
		s.yestext = new Rect(420, 580, 200, 60);
		s.notext = new Rect(660, 580, 200, 60);
		Obj("time").AddComponent<time>().times = new Rect(600, 20, 160, 40);
		healthgui h = Obj("health").AddComponent<healthgui>();
		h.healthBGR = new Rect(20, 120, 100, 30);
		h.logo1BGR = h.logoBGR = new Rect(130, 120, 260, 30);
		GameObject player = Obj("Player");
		player.tag = "Player";
		player.AddComponent<healthcontrol>();
		// Program hands this Collider to the hazard's OnTriggerEnter.
		player.AddComponent<Collider>();
		GameObject cam = Obj("Main Camera");
		// Camera.main returns only an enabled Camera on an active object tagged MainCamera, so
		// both the tag and the component are needed.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		Obj("CF-fpp").AddComponent<TouchController>();
		Obj("Weapons").AddComponent<WeaponSystem>();
		Obj("M4").AddComponent<Weapon>();
		end e = Obj("end").AddComponent<end>();
		e.restart = new Rect(300, 660, 200, 60);
		e.menu = new Rect(540, 660, 200, 60);
		e.quit = new Rect(780, 660, 200, 60);
		e.yes = new Rect(420, 740, 200, 50);
		e.no = new Rect(660, 740, 200, 50);
		return s;
	}

	/// <summary>Mission 1: the intro fly-through over four camps, one patrolling soldier and a hazard.</summary>
	public static void Mission1()
	{
		// Shared mission objects come first, and the score component that Mission returns is not
		// used here.
		Mission();
		Obj("camp1", 0, 20, 0);
		Obj("camp2", 40, 20, 0);
		Obj("camp3", 40, 20, 40);
		Obj("camp4", 0, 20, 40);
		Obj("soldier5", 20, 0, 60);
		Obj("soldier7", 30, 0, 30);
		demomov intro = Obj("democam", 0, 20, -20).AddComponent<demomov>();
		intro.helppanel = new Rect(340, 150, 600, 400);
		intro.skip = new Rect(1100, 700, 150, 60);
		Obj("point1", 10, 0, 50);
		Obj("point2", 30, 0, 50);
		// The soldier stands midway between point1 and point2, 10 units from each along x.
		// shootpoint1 is 1.5 above it and 1 ahead on z.
		GameObject soldier = Obj("soldier", 20, 0, 50);
		soldier.AddComponent<Animation>();
		soldier.AddComponent<AI4>();
		Obj("shootpoint1", 20, 1.5f, 51);
		// The bullet comes from Host.Prefab, so it sits outside the scene list that Frame walks,
		// and its components are never started or updated.
		soldier.AddComponent<shoot_enemy1>().bullet = Host.Prefab("bullet").AddComponent<Rigidbody>();
		Obj("hazard", 5, 0, 5).AddComponent<damage2>();
	}
}
