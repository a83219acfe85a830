/*
 * Drives one enemy each frame from its distance to the player. It idles when far and not yet hit,
 * and faces and fires within 160 units. Once enough hits have been counted, it plays a death
 * animation, destroys itself and adds to the score once.
 */
using UnityEngine;

public class AI1 : MonoBehaviour 
{
	public float distance1;
	public float distance2;
	public float distance3;
	public GameObject point1;
	public GameObject point2;
	public GameObject player;
	public GameObject score1;
	public GameObject score2;
	public GameObject cube;
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	/// <summary>
	/// Static, so every AI1 instance shares this one flag.
	/// </summary>
	public static bool hit;
	public float timer;
	public bool fire;
	public bool toggle;
		// Use this for initialization
	void Start () {
		toggle = true;
		walkspeed = 2;
		runspeed = 5;
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		player = GameObject.Find ("Player");
		hit = false;
		timer = 8;
		fire = true;

		// Both lookups use the same name, so count and GameScore land on one score component.
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
	
		cube = GameObject.Find ("Cube");
		
	}
	
	void HitByBullet()
	{
		// firstshoot starts at 1, so the fourth hit brings it to 5 and triggers the death branch
		// in Update.
		firstshoot++;
	}
	// Update is called once per frame
	void Update () 
	{

		distance3 = Vector3.Distance(transform.position, player.transform.position);
		
		if (firstshoot == 1)
		{
			// Between 160 and 200 units nothing is requested here, so the last animation keeps
			// playing.
			if(distance3 > 200)
			{
				animation.CrossFade("MFT_IDLE");
			}
			
		}
		if(distance3 < 160)
		{	
			hit = true;
			transform.LookAt(player.transform.position);
			animation.CrossFade("MFT_Fire_standing");
			
			if (firstshoot>= 2 && firstshoot <= 4)
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
		}
		
		if (firstshoot >= 5 && firstshoot <= 7)
		{	
			hit = false;
			cube.SetActive(false);
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy (gameObject, 4.5f);

			// toggle credits count +1 and GameScore +100 only once, though this branch runs every
			// frame until the delayed Destroy.
			if(toggle){
			score1.GetComponent<score>().count += 1;
			score2.GetComponent<score>().GameScore += 100;
			toggle = false;
			}
		}
		
		if (firstshoot1 == 2)
		{	
			hit = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy (gameObject, 4f);

			if(toggle){
				score1.GetComponent<score>().count += 1;
				score2.GetComponent<score>().GameScore += 100;
				toggle = false;
			}



		}		
	}
}
