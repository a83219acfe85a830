/*
 * Runs one enemy as a hit-count state machine: it walks back and forth between two named
 * waypoints, faces and fires at the player after being hit, and on enough hits plays a death
 * animation and removes itself, adding to the score once. Update reads firstshoot each frame and
 * HitByBullet raises it by one per call.
 */
using UnityEngine;

public class AI3 : MonoBehaviour {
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
	public static bool hit2;
	public bool toggle;
	// Use this for initialization
	void Start () {
		toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		point1 = GameObject.Find("point5");
		point2 = GameObject.Find("point6");
		player = GameObject.Find("Player");
		hit2 = false;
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
	if(distance1 < 3)
		{
			movetowards =2;
		}
		else
		if(distance2 < 3)
		{
			movetowards=1;
		}
		// Walking happens only before the first hit; MoveTowards at walkspeed 2 moves at most 2
		// units per second and stops exactly on the waypoint.
		if(firstshoot==1)
		{
			if (movetowards == 1)
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("Walking");
			}
			if (movetowards ==2)
			{	
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("Walking");
			}
		}
		if (firstshoot>=2 && firstshoot<=4)
  		{
            hit2 = true;
			if(distance3>5)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("Fire_standing");
			}
			
			
		}
		// Starting from 1, four hits put firstshoot at 5, the first value of the death range.
		if (firstshoot>=5 && firstshoot<=7)
  		{
			hit2 = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,.5f);
			if(toggle)
			{
				score1.GetComponent<score>().count++;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
  		}
		// Unlike the firstshoot path, this branch adds nothing to the score.
		if(firstshoot1==2)
		{
			hit2 = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,.5f);
		}
	}
}
