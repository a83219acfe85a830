/*
 * Drives a patrolling soldier that uses a different set of clips. Until hit, it walks between two
 * points fetched by name in Start and turns around within 3 units of each. The first three hits
 * make it face the player and fire whatever the distance. The fourth hit plays its death clip,
 * destroys it after 0.5 s and awards score once.
 */
using UnityEngine;

public class AI16 : MonoBehaviour {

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
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	
	public static bool hit2;
	public bool toggle;
	
	void Start () {
	    toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		// Counts hits from 1: after n hits it holds 1 + n, so four hits reach 5 and enter the
		// death band.
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		
		point1 = GameObject.Find("point19");
		point2 = GameObject.Find("point20");
		player = GameObject.Find("Player");
		hit2 = false;
		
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
			movetowards = 2;
		}else if (distance2 < 3f)
		{
			// Only reached when point1 is more than 3 units away.
			movetowards = 1;
		}
		//walking animation
		if ( firstshoot == 1)
		{
			if ( movetowards == 1 )
			{
				transform.LookAt(point1.transform.position);
				// With walkspeed 2 and a frame of 0.02 s, each step covers 0.04 units and stops
				// exactly on the point instead of overshooting.
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MFT_Walking");
			} 
		    if ( movetowards == 2 )
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MFT_Walking");
			}
		}
		
		if ( firstshoot >= 2 && firstshoot <=4 )
		{
			hit2 = true;
			// Turning and firing happen unconditionally here; the nested check only repeats them
			// beyond 5 units.
			transform.LookAt(player.transform.position);
			animation.CrossFade("MFT_Fire_standing");
			if ( distance3 > 5f )
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
		}
		
		if ( firstshoot >= 5 && firstshoot <=7 )
		{
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Prevents repeated awards during the frames before Destroy fires.
			if(toggle){
			   score1.GetComponent<score>().count++;			
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		if (firstshoot1 == 2 ) {
			// This death path leaves the score unchanged.
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
