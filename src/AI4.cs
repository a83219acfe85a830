/*
 * Controls one enemy that patrols between the waypoints named point1 and point2 until hit, then
 * turns to the player and plays its firing animation, and after four hits plays a death animation,
 * destroys itself half a second later and adds to the score once. HitByBullet raises firstshoot,
 * which Update reads each frame to pick the behavior, and the static hit flag is shared across all
 * instances and is true while firing.
 */
using UnityEngine;

public class AI4 : MonoBehaviour {
	public float distance1,distance2,distance3;
	public GameObject point1;
	public GameObject point2;
	public GameObject player;
	public GameObject score1,score2;
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	public static bool hit;
	public bool toggle;
	// Use this for initialization
	void Start () {
		toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		point1 = GameObject.Find("point1");
		point2 = GameObject.Find("point2");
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
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,player.transform.position);
        if (distance1 < 3)
		{
			movetowards =2;
		}
		else
		if(distance2 < 3)
		{
			movetowards=1;
		}
		if(firstshoot==1)
		{
			if (movetowards == 1)
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MFT_Walking");
			}
			if (movetowards ==2)
			{	
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MFT_Walking");
			}
		}
		if (firstshoot>=2 && firstshoot<=4)
  		{
            hit = true;
			// Both branches face the player and fire, so the distance to the player does not
			// change the outcome here.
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
		if (firstshoot>=5 && firstshoot<=7)
  		{
			hit = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject,.5f);
			// toggle stays false after the first award, so later frames in this range add nothing
			// while Destroy is pending.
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
