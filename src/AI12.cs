/*
 * Controls an enemy that stands still, idles while unhit and farther than 200 units from the
 * player, and faces and fires at the player inside 160 units. HitByBullet raises firstshoot by one
 * per call. At 5 (four hits) the death block plays a clip, schedules destruction after 0.5 s and
 * awards a kill and 100 points. A firstshoot1 value of 2 gives the same death and award. Both
 * death paths share one toggle.
 */
using UnityEngine;

public class AI12 : MonoBehaviour {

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
	
	public static bool hit;
	public bool toggle;
	
	void Start () {
	    toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		
		player = GameObject.Find("Player");
		hit = false;
		score1 = GameObject.Find("score");
		score2 = GameObject.Find("score");
	}
	
	void HitByBullet(){
		firstshoot=firstshoot+1;
	}
	
	void Update () {
		
		distance3 = Vector3.Distance(transform.position, player.transform.position);

		// No clip is started between 160 and 200 units, so the previous one continues.
		if(firstshoot == 1 && distance3 > 200)
	    {
			animation.CrossFade ("MG_IDLE");
		}
		
		//shooting animation, face the player
		
		if(distance3 < 160f)
		{
			// hit is static and shared by all AI12 instances; a death block later in this frame
			// resets it.
			hit = true;
			transform.LookAt(player.transform.position);
			animation.CrossFade ("MG_OneHand_shooting_staying");
			if ( firstshoot >= 2 && firstshoot <=4 )
			{
			    transform.LookAt(player.transform.position);
				animation.CrossFade ("MG_OneHand_shooting_staying");
			}
		}
		
		//death when the bullet hits 4 times.
		if ( firstshoot >= 5 && firstshoot <=7 )
		{
			hit = false;
			animation.CrossFade ("MG_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Cleared after the first award so the remaining frames before Destroy add nothing.
			if(toggle){
			   score1.GetComponent<score>().count=score1.GetComponent<score>().count+1;
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		//when player bomning the ArmyBike, the foot soldier will die
		if(firstshoot1 == 2)
		{
			hit = false;
			animation.CrossFade ("MG_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Uses the same toggle as the hit-count death, so a soldier that meets both conditions
			// still scores only once.
			if(toggle){
			   score1.GetComponent<score>().count=score1.GetComponent<score>().count+1;
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
	}
}
