/*
 * Drives one enemy that first slides toward a holding point named walkpoint1 while idle, then
 * patrols between point1 and point2, fires at the player once hit, and dies after nine hits,
 * destroying itself and adding to the score once. HitByBullet increments firstshoot, and Update
 * chooses behavior from it and from the distances computed at the start of each frame; the static
 * hit flag is shared by all instances.
 */
using UnityEngine;

public class AI7 : MonoBehaviour {
	public float distance1,distance2,distance3,distance4;
	public GameObject point1;
	public GameObject point2,point3;
	public GameObject player;
	public GameObject score1,score2;
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	public static bool hit;
	public float timer;
	public bool toggle;
	// Use this for initialization
	void Start () {
		toggle = true;
		timer = 1.0f;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		point1 = GameObject.Find("point1");
		point2 = GameObject.Find("point2");
		player = GameObject.Find("Player");
		point3 = GameObject.Find ("walkpoint1");
		hit = false;
		animation.CrossFade ("MFT_IDLE");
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
		distance4 = Vector3.Distance(transform.position,point3.transform.position);
		// Within 13 units of walkpoint1 the target is forced to point1 each frame, overriding the
		// point1 arrival rule; the separate point2 check runs last, so being near point2 always
		// sets 2.
		if(distance4 <= 13)
		{
			movetowards = 2;
		}
		else if(distance1 < 3)
		{
			movetowards =3;
		}
		if(distance2 < 3)
		{
			movetowards=2;
		}

		if(firstshoot==1)
		{
			// In this state the enemy moves without LookAt, so it keeps its current facing.
			if(movetowards==1)
			{
				animation.CrossFade("MFT_IDLE");
				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, walkspeed * Time.deltaTime);
			}
			if (movetowards == 2)
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MFT_Walking");
			}
			if (movetowards ==3)
			{	
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MFT_Walking");
			}
		}

		if (firstshoot>=2 && firstshoot<=9)
  		{
            hit = true;
			if(distance3>10)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
			else
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
			
			
		}
		// From the starting value 1, nine hits give 10; firing covers 2 to 9.
		if (firstshoot>=10 && firstshoot<=20)
  		{
			hit = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject,.5f);
			if(toggle)
			{
				score1.GetComponent<score>().count++;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
  		}
		if(firstshoot1==2)
		{
			hit = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject,.5f);
		}
	}
}
