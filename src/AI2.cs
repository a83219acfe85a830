/*
 * Controls a soldier that patrols until shot and then charges the player. With no hits it walks
 * between two points found by name in Start, reversing within 3 units of each. From the first to
 * the third hit it runs toward the player while farther than 40 units, then stands and fires. On
 * the fourth hit it plays a death clip, is destroyed after 0.5 s and adds to the score once.
 */
using UnityEngine;

public class AI2 : MonoBehaviour {

	public float distance1;
	public float distance2;
	public float distance3;
	
	public GameObject point1; 
	public GameObject point2;
	public GameObject player;
	public GameObject score1;
	public GameObject score2;
	
	public float walkspeed;
	public int movetowards;
	public int firstshoot ;
	public int firstshoot1;
	public float runspeed;
	
	public static bool hit1;

	public bool toggle;
	
	void Start () {
	    toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		// Each HitByBullet call adds one, so after n hits this is 1 + n.
		firstshoot = 1;
		firstshoot1 = 1;
		movetowards = 1;
		
		point1 = GameObject.Find("point3");
		point2 = GameObject.Find("point4");
		player = GameObject.Find("Player");
		// hit1 is static and shared by all AI2 instances; it is true while any of them is in the
		// firing band.
		hit1 = false;
		score1 = GameObject.Find("score");
		score2 = GameObject.Find("score");
	}
	
	void HitByBullet(){
		firstshoot=firstshoot+1;
	}
	
	void Update () {
		distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		distance3 = Vector3.Distance(transform.position, player.transform.position);
		
		//walking path
		if(distance1 < 3f)
		{
			// If both points are within 3 units, this branch wins and the target becomes point2.
			movetowards = 2;
		} else if (distance2 < 3f)
		{
			movetowards = 1;
		}
		//walking animation
		if ( firstshoot == 1)
		{
			if ( movetowards == 1 )
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MG_Casual_walk");
			} 
		    if ( movetowards == 2 )
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MG_Casual_walk");
			}
		}
		
		//shooting animation, goto the player
		if ( firstshoot >= 2 && firstshoot <=4 )
		{
			hit1 = true;
			if ( distance3 > 40 )
			{
				transform.LookAt(player.transform.position);
				// At runspeed 5 and a 0.02 s frame each step is 0.1 units, so from 60 units away
				// it takes about 200 frames to close to 40.
				transform.position = Vector3.MoveTowards(transform.position, player.transform.position, runspeed * Time.deltaTime);
				animation.CrossFade("MG_Fire_run");
			}
			else if ( distance3 <= 40 )
			{
				transform.LookAt(player.transform.position);
			    animation.CrossFade("MG_OneHand_shooting_staying");
			}
		}
		
		//death when the bullet hits 4 times.
		if ( firstshoot >= 5 && firstshoot <=7 )
		{
			hit1 = false;
			animation.CrossFade("MG_Die_on_back");
			Destroy(gameObject, 0.5f);
			// toggle keeps the award to one frame, since Update still runs during the 0.5 s
			// Destroy delay.
			if(toggle){
			   score1.GetComponent<score>().count++;
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		//when player bomning the ArmyBike, the foot soldier will die
		if(firstshoot1 == 2)
		{
			// This path adds no score.
			hit1 = false;
			animation.CrossFade("MG_Die_on_back");
			Destroy(gameObject, 0.5f);
		}
	}
}
