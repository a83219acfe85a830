/*
 * Runs the same hit-counting helicopter logic as the four-marker version, but shuttles between two
 * markers, "hlpoint1" and "hlpoint2". AnimateHit raises firstshoot. A value of 1 patrols; 2 to 10
 * halts, sets the static hit flag and faces the player when more than 15 units away; 11 to 15
 * explodes it once and scores 1 kill and 100 points.
 */
using UnityEngine;

public class helimov3 : MonoBehaviour 
{
	
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public int movetowards;
	public float speed;
	public int firstshoot;
	
	public GameObject point1, point2, point3, point4, point5,muzzle,heliexp, player;
	public GameObject score1, score2;
	public float timer,timer2,timer3;
	public GameObject one,two,three;
	public static bool hit;
	public bool moving,toggle;
	// Use this for initialization
	void Start ()
	{
		toggle = true;
		speed = 12;
		movetowards = 1;
		point1 = GameObject.Find ("hlpoint1");
		point2 = GameObject.Find ("hlpoint2");
		heliexp = GameObject.Find ("hexplosion");
		player = GameObject.Find ("Player");
		timer = 1;
		timer2 = 5;
		timer3 = 7;
		firstshoot = 1;
		hit = false;
		moving = true;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
	}
	
	void AnimateHit()
	{
		Debug.Log ("hitting");
		firstshoot ++;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Only markers 1 and 2 and the player are measured, which matches the markers looked up in
		// Start.
		distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		distance5 = Vector3.Distance(transform.position, player.transform.position);
		
		// Within 3 units of either marker the target swaps to the other one, giving a
		// back-and-forth patrol.
		if (distance1 < 3) 
		{
			movetowards = 2;
		}
		if (distance2 < 3) 
		{
			movetowards = 1;
		}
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
		}
		// Once the counter passes 10, the else branch sets moving to true again. Movement still
		// needs firstshoot == 1, so the helicopter stays halted.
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
		
		if (firstshoot >= 11 && firstshoot <= 15)
		{									
			hit = false;
			// This runs every frame until the destroy lands 1 second later; toggle keeps the
			// explosion and the score to one.
			Destroy (gameObject,1);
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
