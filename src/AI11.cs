/*
 * Controls an enemy that never moves and reacts only to its distance from the player and to the
 * hit count kept by HitByBullet. If it has not been hit and is more than 200 units away, it idles.
 * Inside 160 units it faces the player and fires. After four hits it plays a death clip, is
 * destroyed half a second later and scores once.
 */
using UnityEngine;

public class AI11 : MonoBehaviour {
	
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
		firstshoot = 1;//firstly, not get hit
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

		// Between 160 and 200 units neither this block nor the firing block runs, so whatever clip
		// was last started keeps playing.
		if(firstshoot == 1 && distance3 > 200)
	    {
			animation.CrossFade ("MG_IDLE");
		}
		
		//shooting animation, face the player
		
		if(distance3 < 160f)
		{
			// hit is static, so every AI11 shares it; the death block further down the same Update
			// sets it back to false, and that later write wins.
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
			// toggle stops the award repeating on the frames that run before the delayed Destroy
			// takes effect.
			if(toggle){
			   score1.GetComponent<score>().count++;
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		//when player bomning the ArmyBike, the foot soldier will die
		if(firstshoot1 == 2)
		{
			// Unlike the hit-count death above, this path adds nothing to the score.
			hit = false;
			animation.CrossFade ("MG_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
