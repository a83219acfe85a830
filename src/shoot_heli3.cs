/*
 * While helimov3.hit is true, fires a volley every 2 s, the first 0.2 s after the flag turns true.
 * Each volley spawns "burst1" at the points named "hs1" to "hs4" and launches one bullet from this
 * object's own position forward at speed 440.
 */
using UnityEngine;

public class shoot_heli3 : MonoBehaviour {

	public Rigidbody bullet,bullet1,bullet2,bullet3; 
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle,shootpoint,shootpoint1,shootpoint2,shootpoint3;
	
	// Use this for initialization
	void Start () {
		speed=440;
		timer=0.2f;
		muzzle = (GameObject)Resources.Load("burst1",typeof(GameObject));
		shootpoint=GameObject.Find("hs1");
		shootpoint1=GameObject.Find("hs2");
		shootpoint2=GameObject.Find("hs3");
		shootpoint3=GameObject.Find("hs4");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if(helimov3.hit==true )
		{
			timer=timer-Time.deltaTime;
			// Countdown example: 0.2 minus about 0.016 per frame reaches zero after roughly twelve
			// flagged frames, then rearms to 2.
			if(timer<=0)
			{Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Instantiate(muzzle,shootpoint1.transform.position,transform.rotation);
			Instantiate(muzzle,shootpoint2.transform.position,transform.rotation);
				Instantiate(muzzle,shootpoint3.transform.position,transform.rotation);
			Rigidbody clone; 
			// The bullet starts at this object's position, not at any of the four named points.
			clone = Instantiate (bullet, transform.position, transform.rotation)as Rigidbody;

			clone.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
			timer=2;
			}

		}
	}
}
