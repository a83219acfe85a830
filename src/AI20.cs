/*
 * Drives one enemy from a hit counter read every frame: it patrols between two waypoints found by
 * name, faces and fires at the player once hit, and after enough hits plays a death animation,
 * schedules its own destruction and credits the score once. HitByBullet advances the counter, and
 * the static hit2 flag is shared by every instance of this class.
 */
using UnityEngine;

public class AI20 : MonoBehaviour {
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
		point1 = GameObject.Find("point30");
		point2 = GameObject.Find("point31");
		player = GameObject.Find("Player");
		hit2 = false;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
	
	}

	/// <summary>
	/// From the starting value 1, one call moves firstshoot to 2 (firing) and nine calls reach 10
	/// (dying).
	/// </summary>
	void HitByBullet()
	{
		firstshoot++;
	}
	// Update is called once per frame
	void Update () {
		distance1 = Vector3.Distance(transform.position,point1.transform.position);
		distance2 = Vector3.Distance(transform.position,point2.transform.position);
		distance3 = Vector3.Distance(transform.position,player.transform.position);
	// Coming within 3 units of one waypoint retargets the other, so movetowards alternates 1, 2, 1
	// as each is reached.
	if(distance1 < 3)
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
		if (firstshoot>=2 && firstshoot<=9)
  		{
            hit2 = true;
			
			if(distance3>5)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
						
		}
		if (firstshoot>=10 && firstshoot<=20)
  		{
			hit2 = false;

			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject,.5f);
			// This branch repeats every frame until the delayed Destroy fires, so toggle limits
			// the score award to one.
			if(toggle)
			{
				score1.GetComponent<score>().count+=1;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
  		}
		if(firstshoot1==2)
		{
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject,.5f);
			if(toggle)
			{
				score1.GetComponent<score>().count+=1;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
		}
	}
}
