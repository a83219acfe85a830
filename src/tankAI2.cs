using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Entities;

/// <summary>
/// Counts hits on this tank: from the second to the tenth it turns to face the player and sets the
/// shared hit flag; from the eleventh it explodes and is removed.
/// </summary>
public class tankAI2 : MonoBehaviour {

	public float distance1;
	public GameObject player;
	
	/// <summary>
	/// Starts at 1, so a hit count of 2 means the first hit has landed.
	/// </summary>
	public int firstshoot;
	
	public int firstshoot1;
	
	/// <summary>
	/// Static, so every tankAI2 in the scene shares one flag, and tankshoot2 reads it to decide
	/// whether to fire.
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
		firstshoot=1;
		hit=false;
		tankexp = GameObject.Find ("tank2exp");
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
		
		if(firstshoot>=11 && firstshoot<=20)
		{
			hit = false;
			
			Destroy(gameObject, 2f);
			
			// Destroy is delayed by two seconds, so this branch runs on every frame until then;
			// toggle keeps the explosion, the kill and the 100 points to one award.
			if (toggle == true)
			{
				Instantiate(muzzle, tankexp.transform.position, transform.rotation); 
				score1.GetComponent<score>().count += 1;
				score2.GetComponent<score>().GameScore = score2.GetComponent<score>().GameScore + 100;
				toggle = false;
			}
		}
		
		// firstshoot1 is only set to 0 here, so these branches run only if something else sets it.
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
