/*
 * Flies an intro camera rig through waypoints camp1 to camp4 with gameplay components disabled,
 * then hands control to the player. movetowards holds the current leg; Update measures distances,
 * advances the leg on arrival and moves toward the current target. After 2 seconds near camp4 it
 * deactivates hcam, enables score, time, health, touch controls and weapons and sends the rig back
 * toward camp1; Skip performs the same enabling at once. camp5 is found and measured, but no leg
 * targets it.
 */
using UnityEngine;

public class cammov2 : MonoBehaviour {


    public float distance1;
    public float distance2;
    public float distance3;
    public float distance4;
    public float distance5;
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
    public GameObject soldier2;
    public GameObject score;
    public GameObject time;
    public GameObject health;
    public GameObject cff;
    public GameObject player2;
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
        point5 = GameObject.Find("camp5");
        this.score = GameObject.Find("score");
        this.time = GameObject.Find("time");
        health = GameObject.Find("health");
        // Looked up as "tank2" and "tank1"; only soldier2 (tank1) is used, as the camera's look
        // target on the first leg.
        soldier = GameObject.Find("tank2");
        soldier2 = GameObject.Find("tank1");
        cff = GameObject.Find("CF-fpp");
        player = GameObject.Find("Weapons");
        player2 = GameObject.Find("M4");
        timer = 1;
        // Seconds spent within 2 units of camp4 before the handoff, counted in scaled time.
        timer2 = 2;
        timer3 = 7;
        firstshoot = 1;
        hit = false;
        moving = true;
        cam = GameObject.Find("hcam");
        cam.SetActive(true);
        // Disabled for the intro so nothing scores or responds to input until the handoff.
        this.score.GetComponent<score>().enabled = false;
        this.time.GetComponent<time>().enabled = false;
        health.GetComponent<healthgui>().enabled = false;
        cff.GetComponent<TouchController>().enabled = false;
        player.GetComponent<WeaponSystem>().enabled = false;
        player2.GetComponent<Weapon>().enabled = false;
    }
	
	void Update () {
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
        distance2 = Vector3.Distance(transform.position, point2.transform.position);
        distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, point4.transform.position);
        distance5 = Vector3.Distance(transform.position, point5.transform.position);
        // Later checks overwrite earlier ones in the same frame; camp1 and camp2 count as reached
        // within 3 units, camp3 and camp4 within 2.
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
            movetowards = 4;
        }
        if (distance4 < 2)
        {
            timer2 -= Time.deltaTime;
            // Never reset, so after the first handoff each later visit to camp4 triggers it again
            // at once; at 30 fps the first wait is about 60 frames.
            if (timer2 <= 0)
            {
                cam.SetActive(false);
                this.score.GetComponent<score>().enabled = true;
                this.time.GetComponent<time>().enabled = true;
                health.GetComponent<healthgui>().enabled = true;
                cff.GetComponent<TouchController>().enabled = true;
                player.GetComponent<WeaponSystem>().enabled = true;
                player2.GetComponent<Weapon>().enabled = true;
                // Sends the rig back to camp1, so it loops 1→2→3→4 for the rest of the scene.
                movetowards = 1;
            }
        }
        if (movetowards == 1)
        {
            // Only the first leg turns the camera; legs 2 to 4 keep whatever rotation it had.
            transform.LookAt(soldier2.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 2)
        {
            transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 3)
        {
            transform.position = Vector3.MoveTowards(transform.position, point3.transform.position, speed * Time.deltaTime);
        }
        if (movetowards == 4)
        {
            transform.position = Vector3.MoveTowards(transform.position, point4.transform.position, speed * Time.deltaTime);
        }
	}
	
	void OnGUI()
	{
		float rx = Screen.width / width;
		float ry = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		GUI.Box(helppanel, "MISSION ...\n\nYour Mission Should You Choose\nTo Accept It .. \nAttack The Enemies & Get Ready\nFor The Next Battle Make Sure\nTanks & Heli's Are The Part Of\nEnemies ", helppanelbgr);
		
		if(GUI.Button(skip,"Skip",skipbgr))
		{
			// Same enabling as the camp4 handoff, but movetowards is untouched, so the rig keeps
			// flying its current leg.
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
