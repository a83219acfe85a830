/*
 * Drives one enemy soldier, choosing its behaviour each frame from how many times HitByBullet has
 * been called. With no hits it patrols between two scene points found by name in Start. After one
 * to three hits it turns toward the player and plays a firing clip. On the fourth hit it plays a
 * death clip, is destroyed half a second later and adds to the shared score object once.
 */
using UnityEngine;

public class AI10 : MonoBehaviour {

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
	/// <summary>
	/// Starts at 1 and gains one per hit, so after n hits it is 1 + n: value 1 patrols, 2 to 4
	/// fire, and 5 to 7 die.
	/// </summary>
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	
	public static bool hit2;
	/// <summary>
	/// Limits the score award to one frame, because Update keeps running for the whole 0.5 s
	/// Destroy delay and would otherwise add points every frame.
	/// </summary>
	public bool toggle;
	
	void Start () {
	    toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		
		point1 = GameObject.Find("point12");
		point2 = GameObject.Find("point13");
		player = GameObject.Find("Player");
		hit2 = false;
		
		// Both fields are looked up by the same name, so the count and the 100 points go to the
		// same object.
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
			// Within 3 units of point1 the target flips to point2; because of the else, point1
			// wins if both points are that close.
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
				animation.CrossFade("Walking");
			} 
		    if ( movetowards == 2 )
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("Walking");
			}
		}
		
		if ( firstshoot >= 2 && firstshoot <=4 )
		{
			hit2 = true;
			// Inside 5 units of the player the soldier keeps its last facing and clip.
			if ( distance3 > 5f )
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("Fire_standing");
			}
		}
		
		if ( firstshoot >= 5 && firstshoot <=7 )
		{
			hit2 = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			if(toggle){
			   score1.GetComponent<score>().count++;			
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		// This class only ever sets firstshoot1 to 1; when it reads 2, the soldier dies without
		// any score award.
		if (firstshoot1 == 2 ) {
			hit2 = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
