/*
 * Moves this object along a scripted intro route between scene markers, then hands control to the
 * player. Start looks up the markers and the HUD and weapon objects by name, and disables their
 * score, time, touch, health and weapon scripts. Update advances through route phases held in
 * movetowards. After the object has waited about 2 seconds near the third marker, it deactivates
 * the demo camera and re-enables those scripts. OnGUI draws a mission panel with a Skip button
 * that does the same hand-over at once. Start must run before Update, because every reference is
 * found in Start.
 */
using UnityEngine;

public class demomov : MonoBehaviour 
{
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	/// <summary>
	/// Current route phase. Values 1 to 4 choose which marker the object moves toward.
	/// </summary>
	public int movetowards;
	/// <summary>
	/// Reference resolution for OnGUI. Rects are laid out for 1280x800 and scaled to the real
	/// screen size.
	/// </summary>
	public float width = 1280;
	public float height = 800;
	public float speed;
	public int firstshoot;
	
	public GameObject point1, point2, point3, point4, point5,muzzle,heliexp,player,soldier,score,time,health,cff,player2,copter;
	public float timer,timer2,timer3;
	public GameObject cam;

    public static bool hit;
    public bool moving;
	public GUIStyle helppanelbgr;
	public Rect helppanel;
	public GUIStyle skipbgr;
	public Rect skip;

    void Start()
    {
		speed = 5;
		movetowards = 1;
		point1 = GameObject.Find("camp1");
		point2 = GameObject.Find("camp2");
		point3 = GameObject.Find("camp3");
		point4 = GameObject.Find("camp4");
		cam = GameObject.Find ("democam");
		soldier = GameObject.Find ("soldier7");
		player = GameObject.Find ("Weapons");
		score = GameObject.Find ("score");
		time = GameObject.Find ("time");
		cff = GameObject.Find ("CF-fpp");
		health = GameObject.Find ("health");
		player2 = GameObject.Find ("M4");
		copter = GameObject.Find ("soldier5");
		timer = 1;
		// timer2 is the hand-over delay that counts down while the object is near marker 3.
		timer2 = 2;
		timer3 = 7;
		firstshoot = 1;
		hit = false;
		moving = true;
		cam.SetActive (true);
		score.GetComponent<score> ().enabled = false;
		time.GetComponent<time> ().enabled = false;
		cff.GetComponent<TouchController> ().enabled = false;
		health.GetComponent<healthgui> ().enabled = false;
		player.GetComponent<WeaponSystem> ().enabled = false;
		player2.GetComponent<Weapon> ().enabled = false;
    }

	void Update ()
	{
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3. Distance(transform.position, point2.transform.position);
		distance3 = Vector3. Distance(transform.position, point3.transform.position);
		distance4 = Vector3. Distance(transform.position, point4.transform.position);
		// Phase changes run before movement in the same frame, so a new target takes effect at
		// once. Within 3 units of marker 1 the target becomes marker 2, and within 3 units of
		// marker 2 it becomes marker 3.
		if (distance1 < 3) 
		{
			 movetowards = 2;
		}
		if (distance2 < 3) 
		{
			 movetowards = 3;
		}
		// Near marker 3 the delay counts down. Once it reaches zero, the hand-over repeats on
		// every frame while the object stays within 2 units, and phase 4 moves it off toward
		// marker 4. Example: at 60 fps, timer2 falls from 2 to 0 in about 120 frames.
		if (distance3 < 2) {			
			timer2 -=Time.deltaTime;
			if(timer2<=0)
			{
				cam.SetActive(false);
				score.GetComponent<score> ().enabled = true;
				time.GetComponent<time> ().enabled = true;
				cff.GetComponent<TouchController> ().enabled = true;
				health.GetComponent<healthgui> ().enabled = true;
				player.GetComponent<WeaponSystem> ().enabled = true;
				player2.GetComponent<Weapon> ().enabled = true;
				movetowards = 4;
			}
		}
		// Reaching marker 4 restarts at phase 1, so the route cycles 1, 2, 3, 4, 1.
		if (distance4 < 2) 
		{
			movetowards = 1;
		}
		if (movetowards == 1) 
		{
			transform.position =  Vector3.MoveTowards (transform.position,point1.transform.position, speed * Time.deltaTime);
		}
		if (movetowards == 2) 
		{
			transform.position = Vector3.MoveTowards (transform.position,point2.transform.position, speed * Time.deltaTime);
		}

		if (movetowards == 3) 
		{
			// In phase 3 the object turns to face the copter object while it moves.
			transform.LookAt(copter.transform.position);
			transform.position = Vector3.MoveTowards (transform.position,point3.transform.position, speed * Time.deltaTime);			
		}
		if (movetowards == 4) 
		{
			transform.position = Vector3.MoveTowards (transform.position,point4.transform.position, speed * Time.deltaTime);			
		}
	
	}

	void OnGUI()
	{
		// Example: a 1920x1200 screen gives scaleX = 1.5 and scaleY = 1.5, so a rect at x = 100
		// draws at 150 pixels.
		float scaleX = Screen.width / width;
		float scaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (scaleX, scaleY, 1));
		
		GUI.Box (helppanel,"MISSION...\n\nYour Mission Should You Choose\nTo Accept It... \nIn This Mission You Have To\nLocate The Soldiers & To Kill\nThem To Complete The Mission ",helppanelbgr);
		// Skip does the hand-over without changing movetowards, so the route movement keeps
		// running. Each click repeats the camera deactivation and the script enables.
		if(GUI.Button(skip,"Skip",skipbgr))
		{
			cam.SetActive(false);			
			score.GetComponent<score> ().enabled = true;
			time.GetComponent<time> ().enabled = true;
			health.GetComponent<healthgui> ().enabled = true;
			cff.GetComponent<TouchController> ().enabled = true;
			player.GetComponent<WeaponSystem> ().enabled = true;
			player2.GetComponent<Weapon> ().enabled = true;
		}
		
	}
}
