/*
 * Keeps one stationary enemy idle while the player is far, turns and fires when the player is
 * within 160 units, and after four hits plays a death animation, removes itself and adds to the
 * score once. HitByBullet counts hits into firstshoot, which Update reads each frame.
 */
using UnityEngine;

public class AI6 : MonoBehaviour {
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
		if(firstshoot==1)
		{
			// Between 160 and 200 units neither animation is requested, so the enemy keeps
			// whatever animation was last cross-faded.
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
			animation.CrossFade("Die_knocked_forward");
			Destroy(gameObject,.5f);
			// toggle limits the award to the first frame of the death range.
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
