/*
 * Controls a soldier that patrols between two named points and withstands eight hits. While
 * firstshoot is 1 it walks toward whichever point it is heading for. For values 2 to 9 it halts,
 * and while the player is farther than 5 units it faces the player and fires. At 10, reached on
 * the ninth hit, it plays a death clip, is destroyed after half a second and scores once.
 */
using UnityEngine;

public class AI17 : MonoBehaviour {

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
		// One is added per HitByBullet call, so firstshoot equals hits plus one.
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		
		point1 = GameObject.Find("point21");
		point2 = GameObject.Find("point22");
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
			// The heading flips to point1 only when point1 itself is more than 3 units away.
			movetowards = 2;
		}else if (distance2 < 3f)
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
				animation.CrossFade("MFT_Walking");
			} 
		    if ( movetowards == 2 )
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MFT_Walking");
			}
		}
		
		if ( firstshoot >= 2 && firstshoot <=9 )
		{
			// hit2 is static; all AI17 objects share it, and each death sets it false.
			hit2 = true;
			if ( distance3 > 5f )
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
		}
		
		if ( firstshoot >= 10 && firstshoot <=20 )
		{
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Stops the kill and 100 points from being added again on frames before destruction.
			if(toggle){
			   score1.GetComponent<score>().count++;			
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		if (firstshoot1 == 2 ) {
			// Dies without a score award when firstshoot1 reads 2.
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
