/*
 * Controls one stationary enemy that idles while the player is beyond 200 units and fires when
 * within 160, then after four hits hides the object named Cube, plays a death animation and
 * destroys itself 3.5 seconds later, adding to the score once. HitByBullet raises firstshoot,
 * which Update checks each frame.
 */
using UnityEngine;

public class AINORM : MonoBehaviour {
	public float distance1,distance2,distance3;
	public GameObject point1;
	public GameObject point2;
	public GameObject player;
	public GameObject score1,score2;
	public GameObject cube;
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	public static bool hit;
	public float timer;
	public bool fire;
	public bool toggle;
	// Use this for initialization
	void Start () {
		toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		player = GameObject.Find("Player");
		hit = false;
		timer = 8.0f;
		fire=true;
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
		cube = GameObject.Find ("Cube");
	}
	
	void HitByBullet()
	{
		firstshoot++;
	}
	// Update is called once per frame
	void Update () {
		distance3 = Vector3.Distance(transform.position,player.transform.position);
		if(firstshoot==1)
		{
			if(distance3>200)
			{
				animation.CrossFade("IDLE");
			}
		}
		if(distance3<160)
		{
			hit=true;
			transform.LookAt(player.transform.position);
            animation.CrossFade("Fire_standing");
			
			if (firstshoot>=2 && firstshoot<=4)
			{
	            transform.LookAt(player.transform.position);
	           	animation.CrossFade("Fire_standing");
				
			}
		}
		if (firstshoot>=5 && firstshoot<=7)
  		{
			hit = false;
			// SetActive(false) runs on every frame in this range; the delay on Destroy gives the
			// death animation 3.5 seconds to play.
			cube.SetActive(false);
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,3.5f);
			if(toggle)
			{
				score1.GetComponent<score>().count+=1;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
  		}
		if(firstshoot1==2)
		{
			hit = false;
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,4f);
			// The same toggle guards both death paths, so the two paths share a single score
			// award.
			if(toggle)
			{
				score1.GetComponent<score>().count+=1;
				score2.GetComponent<score>().GameScore +=100;
				toggle = false;
				
			}
		}
	}
}
