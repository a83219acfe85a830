/*
 * Counts hits on a tank and drives its behaviour from that count. After the first hit it raises
 * the hit flag and faces the Player object. From a count of 11 it schedules its own removal and
 * awards one kill and 100 points, once.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Entities;

public class tankAI3 : MonoBehaviour {

	public float distance1;
	public GameObject player;
	
	public int firstshoot;
	
	public int firstshoot1;
	
	/// <summary>
	/// Static, so every tankAI3 instance shares one flag, and tankshoot3 reads it to decide when to
	/// fire.
	/// </summary>
	public static bool hit;
	
	public GameObject muzzle;
	public GameObject tankexp;
	public GameObject score1;
	public GameObject score2;
	public bool toggle;
	
	void Start () {
		toggle = true;
		player=GameObject.Find("Player");
		// Starts at 1, so the first hit moves it to 2 and the tank engages; ten hits in all take
		// it to 11.
		firstshoot=1;
		hit=false;
		tankexp = GameObject.Find ("tank3exp");
		score1 = GameObject.Find ("score");
		score2 = GameObject.Find ("score");
		firstshoot1=0;
	}
	
	void HitByBullet()
	{
		firstshoot = firstshoot + 1;
		
		Debug.Log("hitting");
	}
	
	// Update is called once per frame
	void Update () {
		 
		
		distance1 = Vector3.Distance(transform.position, player.transform.position);
		
		if(firstshoot==1)
		{
		}
		
		//behaviors
		if(firstshoot>=2 && firstshoot<=10)
		{
			hit = true;
			transform.LookAt(player.transform.position);
		}
		
		// Counts above 20 leave this branch, but Destroy has already been scheduled by then.
		if(firstshoot>=11 && firstshoot<=20)
		{
			hit = false;
			
			Destroy(gameObject, 2f);
			
			// Keeps the explosion, the kill and the score to one award during the two seconds before
			// Destroy takes effect.
			if (toggle == true)
			{
				Instantiate(muzzle, tankexp.transform.position, transform.rotation); 
				score1.GetComponent<score>().count += 1;
				score2.GetComponent<score>().GameScore = score2.GetComponent<score>().GameScore + 100;
				toggle = false;
			}
		}
		
		if(firstshoot1==1)
		{
			hit = true;
		}
		
		if(firstshoot1==4)
		{
			hit = false;
			Destroy(gameObject, 2f);
			if (toggle == true)
			{
				score1.GetComponent<score>().count += 1;
				score2.GetComponent<score>().GameScore = score2.GetComponent<score>().GameScore + 100;
				toggle = false;
			}
		}
	}
}
