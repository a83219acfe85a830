/*
 * Drives an enemy that walks between the scene objects point25 and point26 until HitByBullet
 * raises firstshoot, then turns on the Player, and after enough hits dies and adds to the score
 * object. Start must run first because it fills every reference Update reads. Each frame, Update
 * measures distances, picks the patrol target, then acts on the firstshoot range. The static hit1
 * is shared by every instance.
 */
using UnityEngine;

public class AIi7 : MonoBehaviour {
	public float distance1 ;
	public float distance2 ;
	public float distance3 ;
	public GameObject point1 ,point2,player,score1,score2;
	public float walkspeed;
	public int movetowards,firstshoot,firstshoot1;
		public float runspeed;
	public static bool hit1;
	public bool toggle;


	// Use this for initialization
	void Start () {

		toggle = true; 
	    walkspeed = 2f;
		runspeed = 5f;
		firstshoot = 1;
		firstshoot1 = 1;
		movetowards = 1;
		point1 = GameObject.Find("point25");
		point2 = GameObject.Find("point26");
		player = GameObject.Find("Player");
			hit1 = false;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
	}
	
	void HitByBullet()
	{ 
		firstshoot++;

	}
	
	// Update is called once per frame
	void Update () {

		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,player.transform.position);
	 
	  // Within 3 units of point1 the target flips to point2, and near point2 it flips back;
	  // between them movetowards keeps its last value.
	  if( distance1 <3)
		  {movetowards = 2;}
		  else if(distance2 <3)
			 {movetowards = 1;}
			

			if(firstshoot == 1 )
		{
			if(movetowards ==1)
				{transform.LookAt (point1.transform.position);
				transform.position 
				= Vector3.MoveTowards(transform.position, point1.transform.position , walkspeed * Time.deltaTime);
					animation.CrossFade ("MFT_Walking");
			} 
			if(movetowards ==2)
				{
		 
				transform.LookAt (point2.transform.position);
				transform.position
					= Vector3.MoveTowards(transform.position, point2.transform.position , walkspeed * Time.deltaTime);
					animation.CrossFade ("MFT_Walking");
		 
			}
	}
		
	// Two to four hits: it chases at runspeed 5 while more than 20 units from the player,
	// otherwise it stands facing the player. Starting from 1, two hits give 3, which lands here.
	if(firstshoot >= 2 && firstshoot <=4)
	{ hit1 =true;
			if(distance3>20)
				{transform.LookAt (player.transform.position);

					transform.position
						= Vector3.MoveTowards(transform.position, player.transform.position , runspeed * Time.deltaTime);
						animation.CrossFade ("MFT_Fire_Runing");
			}
			
			else if(distance3 <=20)
					{transform.LookAt (player.transform.position);
						animation.CrossFade ("MFT_Fire_standing");

			}

   } 
	if(firstshoot  >= 5 && firstshoot <=7)
	{
				hit1 = false;
				animation.CrossFade ("MFT_Die_knocked_backward");
				GameObject.Destroy (gameObject, 0.5f );
			// Update keeps running during the 0.5 second destroy delay, so toggle limits the gain
			// to one count and 100 GameScore.
			if (toggle) { score1.GetComponent<score>().count += 1;
					score2.GetComponent<score>().GameScore += 100;
			toggle = false;}

				}
		if (firstshoot1 == 2) {	
			hit1 = false;			animation.CrossFade ("MFT_Die_knocked_backward");
			GameObject.Destroy (gameObject, 0.5f);
				} }}
