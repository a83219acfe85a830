/*
 * Flies a scripted helicopter through five markers, "helipoint1" to "helipoint5", shows three
 * soldiers partway, and explodes at the end. Start hides "soldier7" to "soldier9". Update advances
 * movetowards by distance checks, then faces and moves toward the current marker while
 * cross-fading the rotor animation. Phases only move forward: 1, 2, 3, a hover, then 4 and 5.
 */
using UnityEngine;

public class helimovement : MonoBehaviour {
	
	public float distance1;
	public float distance2;
	public float distance3;
    public float distance4;
	public float distance5;
	public int movetowards;
	public float speed;	
	
	public GameObject point1, point2, point3, point4, point5,muzzle,heliexp; 
	
	public float timer,timer2,timer3;

	public GameObject one,two,three;

	public GameObject cam,cam2;

	private bool exploded;

    // Use this for initialization
    void Start()
	{
		// Speed in units per second. At 20 and 60 fps, one frame moves the helicopter at most
		// about 0.33 units.
		speed = 20;
		movetowards = 1;
		point1 = GameObject.Find("helipoint1");
		point2 = GameObject.Find("helipoint2");
		point3 = GameObject.Find("helipoint3");
        point4 = GameObject.Find("helipoint4");
        point5 = GameObject.Find("helipoint5");
        heliexp = GameObject.Find ("heliexplosion");
		timer = 1.5f;
		timer2 = 5;
		timer3 = 7;
		one = GameObject.Find ("soldier7");
		two = GameObject.Find ("soldier8");
		three = GameObject.Find ("soldier9");
		cam = GameObject.Find ("helicam");
		cam2 = GameObject.Find ("helicam2");
		one.SetActive (false);
		two.SetActive (false);
		three.SetActive (false);
    }
	
	// Update is called once per frame
	void Update ()
	{
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		distance3 = Vector3.Distance(transform.position, point3.transform.position);
        distance4 = Vector3.Distance(transform.position, point4.transform.position);
        distance5 = Vector3.Distance(transform.position, point5.transform.position);
        if (distance1 < 3) 
		{
			movetowards = 2;
		}	
		if (distance2 < 3) 
		{
			movetowards = 3;
		}
        // Near marker 3 it hovers, because MoveTowards holds it on the marker while both timers
        // fall together. The soldiers appear once timer2 drops from 5 to 2, about 3 seconds. The
        // helicopter leaves for marker 4 when timer3 reaches 0, about 7 seconds.
        if (distance3 < 2)
        {
            timer3 -= Time.deltaTime;
            timer2 -= Time.deltaTime;
            if (timer2 <= 2)
            {
                one.SetActive(true);
                two.SetActive(true);
                three.SetActive(true);

                if (timer3 <= 0)
                {
                    movetowards = 4;
                }
            }
        }
        // Phase 5 is final; no check moves the target on from marker 5.
        if (distance4 < 2)
        {
            movetowards = 5;
        }
        // Inside 2 units of point 5 it explodes once and is destroyed 1 second later; movement
        // continues meanwhile.
        if (distance5 < 2 && !exploded)
        {
            exploded = true;
            Instantiate(muzzle, heliexp.transform.position, transform.rotation);
            Destroy(gameObject, 1);
        }
        if (movetowards == 1) 
		{
			transform.LookAt(point1.transform.position);
			transform.position =  Vector3.MoveTowards (transform.position,point1.transform.position, speed * Time.deltaTime);
			animation.CrossFade("Rotation+NO Wheels");
		}
		if (movetowards == 2) 
		{
			transform.LookAt(point2.transform.position);
			transform.position = Vector3.MoveTowards (transform.position,point2.transform.position, speed * Time.deltaTime);
			animation.CrossFade("Rotation+NO Wheels");
		}
		
		if (movetowards == 3) 
		{
			transform.LookAt(point3.transform.position);
			transform.position = Vector3.MoveTowards (transform.position,point3.transform.position, speed * Time.deltaTime);
			animation.CrossFade("Rotation+NO Wheels");
		}
		if (movetowards == 4) 
		{
			transform.LookAt(point4.transform.position);
			transform.position = Vector3.MoveTowards (transform.position,point4.transform.position, speed * Time.deltaTime);
			animation.CrossFade("Rotation+NO Wheels");
		}
        if (movetowards == 5)
        {
            transform.LookAt(point5.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, point5.transform.position, speed * Time.deltaTime);
            animation.CrossFade("Rotation+NO Wheels");
        }
    }
	
}
