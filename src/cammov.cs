/*
 * Flies an intro camera rig around four waypoints found by name (camp1 to camp4) while gameplay
 * components stay disabled, then hands control to the player. movetowards holds the current leg:
 * Update measures distances, switches legs when a waypoint is close, then moves toward that leg's
 * target. After a wait at camp3 it enables score, time, touch controls, health and weapons and
 * deactivates helicam2; the Skip button performs the same handoff at once.
 */
using UnityEngine;

public class cammov : MonoBehaviour {
    public float distance1;
    public float distance2;
    public float distance3;
    public float distance4;
    public float distance5;
    /// <summary>
    /// Current target waypoint, 1 to 4; set by Update's distance checks.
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
	
	public float width = 1280;
	public float height = 800;
	
	public GUIStyle helppanelbgr;
	public Rect helppanel;
	
	public GUIStyle skipbgr;
	public Rect skip;

	void Start () {
        speed = 5;
        movetowards = 1;
        point1 = GameObject.Find("camp1");
        point2 = GameObject.Find("camp2");
        point3 = GameObject.Find("camp3");
        point4 = GameObject.Find("camp4");
        cam = GameObject.Find("helicam2");
        soldier = GameObject.Find("soldier7");
        player = GameObject.Find("Weapons");
        this.score = GameObject.Find("score");
        this.time = GameObject.Find("time");
        cff = GameObject.Find("CF-fpp");
        health = GameObject.Find("health");
        player2 = GameObject.Find("M4");
        copter = GameObject.Find("heli1");
        timer = 1;
        // Seconds spent within 2 units of camp3 before gameplay is enabled, counted in scaled
        // time.
        timer2 = 9.5f;
        timer3 = 7;
        firstshoot = 1;
        hit = false;
        moving = true;
        cam.SetActive(true);
        // Gameplay components start disabled so the player cannot act or score during the intro.
        this.score.GetComponent<score>().enabled = false;
        this.time.GetComponent<time>().enabled = false;
        cff.GetComponent<TouchController>().enabled = false;
        health.GetComponent<healthgui>().enabled = false;
        player.GetComponent<WeaponSystem>().enabled = false;
        player2.GetComponent<Weapon>().enabled = false;
    }

	void Update () {
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, point4.transform.position);
        // The checks run in order and a later match overwrites an earlier one; the arrival radius
        // is 3 units for camp1 and camp2 but 2 for camp3 and camp4.
        if (distance1 < 3)
        {
            movetowards = 2;
        }
        if (distance2 < 3)
        {
            movetowards = 3;
        }
        if (distance3 < 2)
        {
            timer2 -= Time.deltaTime;
            // timer2 is never reset, so on later laps the handoff repeats on the first frame
            // within 2 units of camp3; at 60 fps it first fires after about 570 frames there.
            if (timer2 <= 0)
            {
                cam.SetActive(false);
                this.score.GetComponent<score>().enabled = true;
                this.time.GetComponent<time>().enabled = true;
                cff.GetComponent<TouchController>().enabled = true;
                health.GetComponent<healthgui>().enabled = true;
                player.GetComponent<WeaponSystem>().enabled = true;
                player2.GetComponent<Weapon>().enabled = true;
                movetowards = 4;
            }
        }
        if (distance4 < 2)
        {
            // Reaching camp4 restarts the loop at camp1.
            movetowards = 1;
        }
        if (movetowards == 1)
        {
            transform.LookAt(copter.transform.position);
            // MoveTowards advances at most speed × deltaTime and never overshoots; at speed 5 and
            // 60 fps that is about 0.083 units per frame.
            transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 2)
        {
            transform.LookAt(copter.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 3)
        {
			
            transform.LookAt(copter.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 4)
        {
            // The last leg keeps the previous facing, as it has no LookAt.
            transform.position = Vector3.MoveTowards(transform.position, point4.transform.position, speed * Time.deltaTime);
        }
	}
	
	void OnGUI()
	{
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// The mission text is drawn on each OnGUI call regardless of the intro state.
		GUI.Box(helppanel, "MISSION...\n\nYour Mission Should You Choose\nTo Accept It... \nIn This Mission Soldiers Are\nComing From Other Resources\nTo Attack You Beaware Heli's\nAre The Part Of Enemies ", helppanelbgr);
		
		if(GUI.Button(skip,"Skip",skipbgr))
		{
			
				// Performs the same handoff as the camp3 timer but does not change movetowards, so
				// the rig keeps following its current leg.
				cam.SetActive(false);
                this.score.GetComponent<score>().enabled = true;
                this.time.GetComponent<time>().enabled = true;
                health.GetComponent<healthgui>().enabled = true;
                cff.GetComponent<TouchController>().enabled = true;
                player.GetComponent<WeaponSystem>().enabled = true;
                player2.GetComponent<Weapon>().enabled = true;
		
		}
	}
}
