/*
 * Runs a patrol-and-fire soldier keyed on a hit counter that HitByBullet raises. With no hits it
 * walks between two points looked up by name, reversing within 3 units of each. Hits one to eight
 * stop the walk; beyond 5 units it then faces and fires at the player. The ninth hit kills it,
 * destroying the object after half a second and adding to the score once.
 */
using UnityEngine;

public class AI18 : MonoBehaviour {

	public float distance1;
	public float distance2;
	public float distance3;
	
	
	public GameObject point1;
	public GameObject point2;
	public GameObject player;
	public GameObject score1;
	public GameObject score2;
	
	public float walkspeed;
	public int movetowards;
	public int firstshoot;
	public int firstshoot1;
	public float runspeed;
	
	public static bool hit2;
	public bool toggle;
	
	void Start () {
	    toggle = true;
		walkspeed = 2.0f;
		runspeed = 5.0f;
		// 1 means unhit; the ninth hit makes it 10, which is the first value of the death band.
		firstshoot = 1;
		movetowards = 1;
		firstshoot1 = 1;
		
		point1 = GameObject.Find("point23");
		point2 = GameObject.Find("point24");
		player = GameObject.Find("Player");
		hit2 = false;
		
		score1 = GameObject.Find("score");
		score2 = GameObject.Find("score");
	}
	
	void HitByBullet(){
		firstshoot=firstshoot+1;
	}
	
	void Update () {
		distance1 = Vector3.Distance(transform.position, point1.transform.position);
		distance2 = Vector3.Distance(transform.position, point2.transform.position);
		distance3 = Vector3.Distance(transform.position, player.transform.position);
		
		//walking path
		if(distance1 < 3f)
		{
			// The first comparison wins, so point2 becomes the target whenever point1 is within 3
			// units.
			movetowards = 2;
		}else if (distance2 < 3f)
		{
			movetowards = 1;
		}
		//walking animation
		if ( firstshoot == 1)
		{
			if ( movetowards == 1 )
			{
				transform.LookAt(point1.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point1.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MFT_Walking");
			} 
		    if ( movetowards == 2 )
			{
				transform.LookAt(point2.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, point2.transform.position, walkspeed * Time.deltaTime);
				animation.CrossFade("MFT_Walking");
			}
		}
		
		if ( firstshoot >= 2 && firstshoot <=9 )
		{
			// Shared across every AI18 because it is static.
			hit2 = true;
			if ( distance3 > 5f )
			{
				transform.LookAt(player.transform.position);
				animation.CrossFade("MFT_Fire_standing");
			}
		}
		
		if ( firstshoot >= 10 && firstshoot <=20 )
		{
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
			// Once cleared, the remaining Update calls before destruction skip the award.
			if(toggle){
			   score1.GetComponent<score>().count++;			
			   score2.GetComponent<score>().GameScore += 100;
			   toggle = false;
			}
		}
		
		if (firstshoot1 == 2 ) {
			// No score is given on this path.
			hit2 = false;
			animation.CrossFade("MFT_Die_knocked_forward");
			Destroy(gameObject, 0.5f);
		}
	}
}
