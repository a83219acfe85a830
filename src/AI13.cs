/*
 * Runs a stationary enemy whose clips are chosen by its distance from the player and by a hit
 * counter that HitByBullet raises by one per call. It idles only while unhit and more than 200
 * units away. Closer than 160 units it faces the player and fires. At the fourth hit it plays a
 * death clip, is destroyed after half a second and awards score once.
 */
using UnityEngine;

public class AI13 : MonoBehaviour {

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

		// The gap between 160 and 200 units starts no clip, leaving the current one running.
		if(firstshoot == 1 && distance3 > 200)
	    {
			animation.CrossFade ("MFT_IDLE");
		}
		
		//shooting animation, face the player
		
		if(distance3 < 160f)
		{
			// hit is static, so all AI13 instances read and write the same flag.
			hit = true;
			transform.LookAt(player.transform.position);
			animation.CrossFade ("MFT_Fire_standing");
			if ( firstshoot >= 2 && firstshoot <=4 )
			{
			    transform.LookAt(player.transform.position);
				animation.CrossFade ("MFT_Fire_standing");
			}
		}
		
		//death when the bullet hits 4 times.
		if ( firstshoot >= 5 && firstshoot <=7 )
		{
			hit = false;
			animation.CrossFade ("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Guards the award, since Update runs on every frame until the 0.5 s Destroy delay
			// ends.
			if(toggle){
			   score1.GetComponent<score>().count++;
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		//when player bomning the ArmyBike, the foot soldier will die
		if(firstshoot1 == 2)
		{
			// Unlike the hit-count death, this path gives no score.
			hit = false;
			animation.CrossFade ("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
