/*
 * While helimov2.hit is true, a countdown fires a volley every 2 s, the first 0.2 s after the flag
 * turns true. Each volley spawns the "burst1" effect at four points found by name in Start. It
 * then launches one bullet from this object's own position along its forward axis at speed 125.
 */
using UnityEngine;

public class shoot_heli : MonoBehaviour {

	public Rigidbody bullet,bullet1,bullet2,bullet3; 
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle,shootpoint,shootpoint1,shootpoint2,shootpoint3;
	
	// Use this for initialization
	void Start () {
		speed=125;
		timer=0.2f;
		muzzle = (GameObject)Resources.Load("burst1",typeof(GameObject));
		// All four names must exist in the scene when Start runs, since Update reads each point's
		// position without a check.
		shootpoint=GameObject.Find("helicopshoot1");
		shootpoint1=GameObject.Find("helicopshoot2");
		shootpoint2=GameObject.Find("helicopshoot3");
		shootpoint3=GameObject.Find("helicopshoot4");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if(helimov2.hit==true )
		{
			timer=timer-Time.deltaTime;
			if(timer<=0)
			{Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Instantiate(muzzle,shootpoint1.transform.position,transform.rotation);
			Instantiate(muzzle,shootpoint2.transform.position,transform.rotation);
				Instantiate(muzzle,shootpoint3.transform.position,transform.rotation);
			Rigidbody clone; 
			// One bullet per volley, from this object's centre. The four points only place the
			// effects.
			clone = Instantiate (bullet, transform.position, transform.rotation)as Rigidbody;
			clone.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
			timer=2;
			}

		}
	}
}
