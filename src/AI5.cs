/*
 * Moves one enemy along a chain of five named waypoints, point7 through point11, then parks it
 * facing the player; whenever the player is within 70 units it turns and plays a shooting
 * animation. HitByBullet counts hits into firstshoot, and at four hits Update plays the death
 * animation, schedules destruction and adds to the score once. The static hit1 flag is shared by
 * every instance of this class.
 */
using UnityEngine;

public class AI5 : MonoBehaviour {
	public float distance7,distance8,distance9,distance10,distance11,distance3;
	public GameObject point7;
	public GameObject point8;
	public GameObject point9;
	public GameObject point10;
	public GameObject point11;
	public GameObject player;
	public GameObject score1,score2;
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	public static bool hit1;
	public bool behave;
	public bool toggle;
	// Use this for initialization
	void Start () {
		toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		firstshoot1 = 1;
		movetowards = 7;
		point7 = GameObject.Find("point7");
		point8 = GameObject.Find("point8");
		point9 = GameObject.Find("point9");
		point10 = GameObject.Find("point10");
		point11 = GameObject.Find("point11");
		player = GameObject.Find("Player");
		hit1 = false;
		behave = true;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
		
	}
	
	void HitByBullet()
	{
		firstshoot++;
	}
	// Update is called once per frame
	void Update () {
		distance7 = Vector3.Distance(transform.position,point7.transform.position);
		distance8 = Vector3.Distance(transform.position,point8.transform.position);
		distance9 = Vector3.Distance(transform.position,point9.transform.position);
		distance10 = Vector3.Distance(transform.position,point10.transform.position);
		distance11 = Vector3.Distance(transform.position,point11.transform.position);
		distance3 = Vector3.Distance(transform.position,player.transform.position);

		// Reaching within 3 units of a waypoint advances movetowards to the next one (7 to 8, 8 to
		// 9, 9 to 10, 10 to 11); there is no rule for point11, so the chain ends there.
		if(distance7 < 3)
		{
			movetowards =8;
		}
		else
		if(distance8 < 3)
		{
			movetowards=9;
		}
					else
					if(distance9 < 3)
					{
					movetowards=10;
					}
		else
		if(distance10<3)
		{
			movetowards=11;
		}
		
		// behave stays false once the enemy is within 2 units of point11, so patrol stops after
		// the last waypoint even if no hit has occurred.
		if(firstshoot==1 && behave)
		{
			if (movetowards ==7)
			{	
				transform.LookAt(point7.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point7.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
			if (movetowards ==8)
			{	
				transform.LookAt(point8.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point8.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
			if (movetowards ==9)
			{	
				transform.LookAt(point9.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point9.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
			if (movetowards ==10)
			{	
				transform.LookAt(point10.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point10.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
			if (movetowards ==11)
			{	
				transform.LookAt(point11.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point11.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
				if(distance11 < 2)
					{
					behave =false;
					transform.LookAt(player.transform.position);
					animation.CrossFade("MG_IDLE");

					}

			}
		}	

		// This block runs after the patrol block, so within 70 units its LookAt and animation
		// replace the walking ones for the frame while MoveTowards still advances the position; it
		// does not depend on firstshoot.
		if(distance3<70)
		{
			hit1=true;
			transform.LookAt(player.transform.position);
			animation.CrossFade("MG_OneHand_shooting_staying");
			
			if (firstshoot>=2 && firstshoot<=4)
			{
					transform.LookAt(player.transform.position);
					animation.CrossFade("MG_OneHand_shooting_staying");
			}
		}


		// Starting at 1, four HitByBullet calls make firstshoot 5.
		if (firstshoot>=5 && firstshoot<=7)
  		{
			hit1 = false;

			animation.CrossFade("MG_Die_on_back");
			Destroy(gameObject,.5f);
			if(toggle)
			{
				score1.GetComponent<score>().count++;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
  		}
		// Dying through this flag plays the same animation but awards no score.
		if(firstshoot1==2)
		{
			hit1 = false;

			animation.CrossFade("MG_Die_on_back");
			Destroy(gameObject,.5f);
		}
	}
}
