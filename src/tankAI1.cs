/*
 * Counts bullet hits in firstshoot, which starts at 1, and drives the static hit flag from that
 * count each frame. Counts 2 to 10 set hit and turn the tank to face "Player". Counts 11 to 20
 * clear hit, schedule the object's destruction after 2 s, and spawn an explosion and award score
 * once. firstshoot1 gives a second path that sets hit at 1 and ends the same way at 4, without the
 * explosion.
 */
using UnityEngine;

public class tankAI1 : MonoBehaviour {

	public float distance1;
	public GameObject player;
	public int firstshoot;
	/// <summary>
	/// Static, so every tankAI1 shares one flag, and each Start resets it to false.
	/// </summary>
	public static bool hit;
	public GameObject muzzle;
	public GameObject tankexp;

	public GameObject score1,score2;
	public int firstshoot1;

	public bool toggle;
	void Start ()
	{
		toggle=true;
		player=GameObject.Find("Player");
		firstshoot=1;
		hit=false;
		tankexp =GameObject.Find("tankexplode");
		firstshoot1=0;
		score1=GameObject.Find("score");
		score2=GameObject.Find("score");
	}

	//Bullet hit
	void HitByBullet()
	{

		// Example: the first hit takes the count from 1 to 2, which starts aiming. The tenth hit
		// brings it to 11, which starts destruction.
		firstshoot++;
		Debug.Log("hitting");
	}

	void Update ()
	{
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		 
		// A count above 20 matches neither range, so the tank would neither aim nor be destroyed.
		if(firstshoot>=2 && firstshoot<=10)
		{

			hit=true;
			transform.LookAt(player.transform.position);

		}
		if(firstshoot>=11 && firstshoot<=20)
		{
			hit=false;
			// Called every frame in this range. Each call schedules another destroy after 2 s, and
			// the first one to come due removes the object.
			Destroy(this.gameObject, 2);
			// The toggle makes sure the explosion is spawned and the score is awarded only once,
			// even though this block runs every frame.
			if(toggle==true)
			{
				Instantiate(muzzle,tankexp.transform.position,transform.rotation);
				// score1 and score2 are the same object found by "score", so count rises by 1 and
				// GameScore by 100 per tank.
				score1.GetComponent<score>().count=score1.GetComponent<score>().count+1;
				score2.GetComponent<score>().GameScore=score2.GetComponent<score>().GameScore+100;
			toggle=false;
			}
		

		}

		if(firstshoot1==1)
		{
			hit=true;
			
		}
		if(firstshoot1==4)
		{
			hit=false;
			Destroy(this.gameObject, 2);
			
			if(toggle==true)
			{
				// Same award as above, guarded by the shared toggle, so a tank scores once even if
				// both paths are reached.
				score1.GetComponent<score>().count=score1.GetComponent<score>().count+1;
				score2.GetComponent<score>().GameScore=score2.GetComponent<score>().GameScore+100;
			toggle=false;
			}
		}
	}

}
