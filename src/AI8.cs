/*
 * Drives one enemy that moves idly toward walkpoint2, then patrols between the waypoints named
 * point3 and point4, turns to the player and plays a one-handed shooting animation once hit, and
 * on the ninth hit dies, destroys itself after half a second and adds to the score once. Update
 * recomputes the four distances each frame and chooses behavior from them and from firstshoot,
 * which HitByBullet raises; the static hit flag is shared by all instances.
 */
using UnityEngine;

public class AI8 : MonoBehaviour {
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
		point1 = GameObject.Find("point3");
		point2 = GameObject.Find("point4");
		point3 = GameObject.Find("walkpoint2");
		player = GameObject.Find("Player");
		hit = false;
		animation.CrossFade ("MG_IDLE");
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
		// Coming within 15 units of walkpoint2 switches to the patrol toward point3; arriving near
		// point3 (outside that radius) targets point4, and arriving near point4 targets point3
		// again, since that check runs last.
		if(distance4 <= 15)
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
			// While approaching walkpoint2 the enemy plays its idle animation and is not rotated
			// toward its destination.
			if(movetowards==1)
			{
				animation.CrossFade("MG_IDLE");
				transform.position = Vector3.MoveTowards (transform.position, point3.transform.position, walkspeed * Time.deltaTime);
			}
			if (movetowards == 2)
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
			if (movetowards ==3)
			{	
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards (transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade ("MG_Casual_walk");
			}
		}
		if (firstshoot>=2 && firstshoot<=9)
  		{
            hit = true;
			if(distance3>10)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MG_OneHand_shooting_staying");
			}
			else
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MG_OneHand_shooting_staying");
			}
			
			
		}
		// firstshoot starts at 1, so nine hits are needed to reach 10.
		if (firstshoot>=10 && firstshoot<=20)
  		{
			hit = false;
			animation.CrossFade("MG_Die_knocked_forward");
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
			animation.CrossFade("MG_Die_knocked_forward");
			Destroy(gameObject,.5f);
		}
	}
}
