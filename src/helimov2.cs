/*
 * Flies a helicopter around a four-marker loop until it is hit, then holds position facing the
 * player, and finally explodes and scores. firstshoot counts hits made through AnimateHit: 1 means
 * patrolling, 2 to 10 means halted with the static hit flag on, and 11 to 15 destroys it. The kill
 * adds 1 to count and 100 to GameScore on the score object, once.
 */
using UnityEngine;

public class helimov2 : MonoBehaviour {
	
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public int movetowards;
	public float speed;
	public int firstshoot;

	public GameObject point1, point2, point3, point4, point5, muzzle, heliexp, player ;
	public GameObject score1, score2;
	public float timer,timer2,timer3;
	public GameObject one,two,three;

	public static bool hit;
	public bool moving, toggle;
	// Use this for initialization
	void Start()
	{
		toggle = true;
		speed = 12;
		movetowards = 1;
		point1 = GameObject.Find ("hpoint1");
		point2 = GameObject.Find ("hpoint2");
		point3 = GameObject.Find ("hpoint3");
		point4 = GameObject.Find ("hpoint4");
		heliexp = GameObject.Find ("heliexplosion1");
		player = GameObject.Find ("Player");
		timer = 1;
		timer2 = 5;
		timer3 = 7;
		firstshoot = 1;
		hit = false;
		moving = true;
		// Both score fields find the same "score" object.
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
    }

	/// <summary>
	/// Each call records one hit. The tenth call brings firstshoot to 11 and starts the destruction
	/// branch.
	/// </summary>
	void AnimateHit()
	{
		Debug.Log ("hitting");
		firstshoot ++;
	}
			
	// Update is called once per frame
	void Update ()
	{
        distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		distance3 = Vector3.Distance(transform.position, point3.transform.position);
		distance4 = Vector3.Distance(transform.position, point4.transform.position);
		distance5 = Vector3.Distance(transform.position, player.transform.position);
		
		// Waypoint thresholds are 3 units for markers 1 and 2 and 2 units for markers 3 and 4.
		// Reaching marker 4 sets the target back to marker 1.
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
			movetowards = 1;
		}
		
		
		// Movement happens only while firstshoot is 1. After the first hit the counter never
		// returns to 1, so patrol does not resume.
		if (moving && firstshoot == 1) 
		{
			if(movetowards == 1)
			{
				transform.LookAt(point1.transform.position);
				transform.position =  Vector3.MoveTowards (transform.position,point1.transform.position, speed * Time.deltaTime);
				animation.CrossFade("Rotation+NO Wheels");
			}
			if(movetowards == 2)
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position,point2.transform.position, speed * Time.deltaTime);
				animation.CrossFade("Rotation+NO Wheels");
			}
			if(movetowards == 3)
			{
				transform.LookAt(point3.transform.position);
				transform.position = Vector3.MoveTowards (transform.position,point3.transform.position, speed * Time.deltaTime);
				animation.CrossFade("Rotation+NO Wheels");
			}
			if(movetowards == 4)
			{
				transform.LookAt(point4.transform.position);
				transform.position = Vector3.MoveTowards (transform.position,point4.transform.position, speed * Time.deltaTime);
				animation.CrossFade("Rotation+NO Wheels");
			}
		}
		// While halted, it turns toward the player only when the player is more than 15 units
		// away. At closer range it keeps its last heading.
		if (firstshoot >= 2 && firstshoot <= 10) 
		{
			moving = false;
			hit = true;
			if(distance5 > 15)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("Rotation+NO Wheels");
			}
		}
		else
		{			
			moving = true;
		}

		// hit is static, so clearing it here also changes what every other reader of helimov2.hit
		// sees.
		if (firstshoot >= 11 && firstshoot <= 15)
		{									
			hit = false;
            // This branch runs every frame until the destroy lands 1 second later.
			Destroy (gameObject,1);
			// toggle keeps the explosion to one and the kill scored once: count plus 1 and
			// GameScore plus 100.
			if(toggle == true) 
			{
				Instantiate (muzzle,heliexp.transform.position,transform.rotation);

				score1.GetComponent<score>().count++;
				score2.GetComponent<score>().GameScore += 100;
				toggle = false;
			}
		}
	}
}
