/*
 * Controls one enemy that first moves toward walkpoint3 while idling, then patrols between point5
 * and point6, faces and fires at the player after a hit, and after nine hits plays a death
 * animation, schedules its destruction and adds to the score once. HitByBullet raises firstshoot,
 * and Update reads it every frame alongside the distances it recomputes; the static hit flag is
 * shared across instances.
 */
using UnityEngine;

public class AI9 : MonoBehaviour {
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
		timer = 2.0f;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		point1 = GameObject.Find("point5");
		point2 = GameObject.Find("point6");
		player = GameObject.Find("Player");
		point3 = GameObject.Find ("walkpoint3");
		hit = false;
		animation.CrossFade ("IDLE");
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
		// The 13-unit radius around walkpoint3 takes priority over the arrival test at point1
		// (point5 in the scene); the point2 check stands apart and runs last, so near point6 the
		// target always returns to point5.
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
			if(movetowards==1)
			{
				animation.CrossFade("IDLE");
				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, walkspeed * Time.deltaTime);
			}
			if (movetowards == 2)
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("Walking");
			}
			if (movetowards ==3)
			{	
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("Walking");
			}
		}
		// Once hit, patrol stops because firstshoot is no longer 1; both branches face the player
		// and play the firing animation.
		if (firstshoot>=2 && firstshoot<=9)
  		{
            hit = true;
			if(distance3>10)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("Fire_standing");
			}
			else
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("Fire_standing");
			}
			
			
		}
		if (firstshoot>=10 && firstshoot<=20)
  		{
			hit = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,.5f);
			// The death branch runs every frame until destruction, so toggle confines scoring to
			// once.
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
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,.5f);
		}
	}
}
