/*
 * Drives a stationary enemy that idles while more than 200 units from the Player before any hit.
 * Inside 160 units it faces the Player, plays a shooting animation and sets the static hit true.
 * HitByBullet raises firstshoot, and at five to seven hits the enemy plays its death animation, is
 * destroyed after 0.5 seconds and adds to the score once.
 */
using UnityEngine;

public class AIi8 : MonoBehaviour {
	public float distance1 ;
	public float distance2 ;
	public float distance3 ;
	public GameObject point1 ,point2,player,score1,score2;
	public float walkspeed;
	public int movetowards,firstshoot,firstshoot1;
		public float runspeed;
	public static bool hit;
	public bool toggle;
	// Use this for initialization
	void Start () {

		toggle = true;
		walkspeed = 2f;
		runspeed = 5f;
		firstshoot = 1;
		movetowards =1;
		firstshoot1 = 1;
		player = GameObject.Find("Player");
		hit = false;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
	}
	
	void HitByBullet()
	{ 
		firstshoot++;

	}
	
	// Update is called once per frame
	void Update () {


		distance3 = Vector3.Distance(transform.position,player.transform.position);

		// Between 160 and 200 units neither branch runs, so whatever animation was last crossfaded
		// keeps playing.
		if(firstshoot == 1 && distance3 > 200)
			{ animation.CrossFade ("MG_IDLE");}
		if(distance3 <160)
	{hit =true;

			transform.LookAt (player.transform.position);
						animation.CrossFade ("MG_OneHand_shooting_staying");

					 
			

		
		if(firstshoot >= 2 && firstshoot <=4)
	{
				
				transform.LookAt (player.transform.position);
				animation.CrossFade ("MG_OneHand_shooting_staying");


			
			
   } }
	if(firstshoot  >= 5 && firstshoot <=7)
	{ hit = false;
				animation.CrossFade ("MG_Die_knocked_forward");
				GameObject.Destroy (gameObject, 0.5f );
			// Update runs every frame until destruction, so toggle lets the score rise only once.
			if (toggle) { score1.GetComponent<score>().count += 1;
					score2.GetComponent<score>().GameScore += 100; toggle = false;}

				}
		if (firstshoot1 == 2) { hit = false;
						animation.CrossFade ("MG_Die_knocked_forward");
						GameObject.Destroy (gameObject, 0.5f);
			if (toggle) { score1.GetComponent<score>().count += 1;
					score2.GetComponent<score>().GameScore += 100;
			toggle = false;}
				} 
		}
	 
}
