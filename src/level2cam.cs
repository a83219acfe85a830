/*
 * Plays the level's intro fly-through: this object moves from camp1 to camp2 to camp3 while facing
 * heli1, with the score, time, health, touch control and weapon components switched off. Once it
 * has spent 9.5 seconds within 2 units of camp3, or when Skip is pressed, helicam2 is deactivated
 * and those components are switched back on. movetowards holds the route state; each Update first
 * updates it from the distances, then moves toward the chosen point.
 */
using UnityEngine;

public class level2cam : MonoBehaviour 
{
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	/// <summary>
	/// Route state: 1 to 3 head for camp1 to camp3 while facing the helicopter, and 4 heads for
	/// camp4 without turning.
	/// </summary>
	public int movetowards;
	public float speed;
	public int firstshoot;
	
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	public GameObject muzzle;
	public GameObject heliexp;
	public GameObject player;
	public GameObject soldier;
	public GameObject score;
	public GameObject time;
	public GameObject health;
	public GameObject cff;
	
	public GameObject player2;
	
	public GameObject copter;
	
	public float timer;
	public float timer2;
	public float timer3;
	
	public GameObject cam;
	public static bool hit;
	public bool moving;
	public float width = 1280, height = 800;
	
	public GUIStyle helppanelbgr;
	public Rect helppanel;
	public GUIStyle skipbgr;
	public Rect skip;
	
	void Start () 
	{
		speed = 5f;
		
		movetowards = 1;
		
		// GameObject.Find returns null for a name not in the scene, so each of these objects must
		// exist or Update and the Skip handler fail on first use.
		point1 = GameObject.Find("camp1");
		point2 = GameObject.Find("camp2");
		point3 = GameObject.Find("camp3");
		point4 = GameObject.Find("camp4");
		
		cam = GameObject.Find("helicam2");
		
		soldier = GameObject.Find("soldier7");
		
		player = GameObject.Find("Weapons");
		score = GameObject.Find("score");
		time = GameObject.Find("time");
		cff = GameObject.Find("CF-fpp");
		health=GameObject.Find ("health");
		player2 = GameObject.Find("M4");
		
		copter = GameObject.Find("heli1");
		
		timer = 1f;
		timer2 = 9.5f;
		timer3=7f;
		
		firstshoot = 1;
		
		hit = false;
		
		moving = true;
		
		cam.SetActive(true);
		score.GetComponent<score>().enabled = false;
		time.GetComponent<time>().enabled = false;
		cff.GetComponent<TouchController>().enabled = false;
		health.GetComponent<healthgui>().enabled = false;
		player.GetComponent<WeaponSystem>().enabled = false;
		player2.GetComponent<Weapon>().enabled = false;
	}
	
	
	
	void Update () 
	{
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,point3.transform.position);
		distance4 = Vector3.Distance(transform.position,point4.transform.position);
		
		// The checks run in order and a later one overrides an earlier one in the same frame; once
		// near camp4 the state goes back to 1 and the route repeats.
		if(distance1 <3f)
		{
				movetowards = 2;
		}
		
		if(distance2 <3f)
		{
				movetowards = 3;
		}
		
		if(distance3 <2f)
		{
			// The countdown only drains while within 2 units of camp3, and the camera stays there
			// because state 3 keeps moving it onto that point.
			timer2 -= Time.deltaTime;
			if(timer2 <=0f)
			{
				cam.SetActive(false);
				score.GetComponent<score>().enabled = true;
				time.GetComponent<time>().enabled = true;
				cff.GetComponent<TouchController>().enabled = true;
				health.GetComponent<healthgui>().enabled = true;
				player.GetComponent<WeaponSystem>().enabled = true;
				player2.GetComponent<Weapon>().enabled = true;
			    movetowards=4;
            }
		}
		
		if(distance4 <2f)
		{
			movetowards = 1;
		}
		 
		if(movetowards == 1)
		{
			transform.LookAt(copter.transform.position);
			// MoveTowards never overshoots the target; at speed 5 and 60 frames per second each
			// step is about 0.083 units.
			transform.position = Vector3.MoveTowards(transform.position,point1.transform.position,speed * Time.deltaTime);
		}
		if(movetowards ==2)
		{
			transform.LookAt(copter.transform.position);
			transform.position = Vector3.MoveTowards(transform.position,point2.transform.position,speed * Time.deltaTime);
		}
		if(movetowards ==3)
		{
			transform.LookAt(copter.transform.position);
			transform.position = Vector3.MoveTowards(transform.position,point3.transform.position,speed * Time.deltaTime);
		}
		if(movetowards ==4)
		{
			transform.position = Vector3.MoveTowards(transform.position,point4.transform.position,speed * Time.deltaTime);
		}
	}
	
	void OnGUI()
	{
		// Maps the 1280x800 design layout onto the real screen; a 1920x1080 screen gives scales
		// 1.5 and 1.35.
		float scalex = Screen.width / width;
		float scaley = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
			
		GUI.Box(helppanel,"MISSION...\n\nYour Mission Should You Choose\nTo Accept It... \nIn This Mission Soldiers Are\nComing From Other Resources\n& They Are Eager To Attack You\nBeaware 0f Them ",helppanelbgr);
		// Skip switches the same components as the camp3 timer, but leaves movetowards unchanged,
		// so the camera keeps moving.
		if(GUI.Button (skip,"Skip",skipbgr))
		{
			cam.SetActive(false);
			score.GetComponent<score>().enabled = true;
			time.GetComponent<time>().enabled = true;
			health.GetComponent<healthgui>().enabled = true;
			cff.GetComponent<TouchController>().enabled = true;
			player.GetComponent<WeaponSystem>().enabled = true;
			player2.GetComponent<Weapon>().enabled = true;
		}
	}
}
