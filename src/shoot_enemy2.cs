/*
 * Fires a bullet from "shootpoint2" while AI2.hit1 is true: first after 0.2 s, then every 2 s,
 * each with a "burst2" muzzle effect.
 */
using UnityEngine;

public class shoot_enemy2 : MonoBehaviour {
	
	public Rigidbody bullet; 
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	
	// Use this for initialization
	void Start () {
		speed=100;
		timer=0.2f;
		muzzle = (GameObject)Resources.Load("burst2",typeof(GameObject));
		shootpoint=GameObject.Find("shootpoint2");
	}
	
	// Update is called once per frame
	void Update () {
		if(AI2.hit1==true)
		{timer=timer-Time.deltaTime;
			if(timer<=0)
			{

			Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Rigidbody clone; 
			// The bullet takes the shoot point's rotation, but the velocity below follows this
			// object's forward axis, so the two can differ.
			clone = Instantiate (bullet, shootpoint.transform.position,shootpoint.transform.rotation)as Rigidbody;

			clone.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				timer=2;
				}
		}
	}
}
