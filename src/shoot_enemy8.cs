/*
 * While AI8.hit is true, fires a bullet forward from "shootpoint8" every 2 s with a "burst2"
 * muzzle effect.
 */
using UnityEngine;

public class shoot_enemy8 : MonoBehaviour {
	
	public Rigidbody bullet; 
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	
	// Use this for initialization
	void Start () {
		speed=100;
		// The first shot waits 3 s of flagged time. Later shots are 2 s apart.
		timer=3;
		muzzle = (GameObject)Resources.Load("burst2",typeof(GameObject));
		shootpoint=GameObject.Find("shootpoint8");
	}
	
	// Update is called once per frame
	void Update () {
		if(AI8.hit==true)
		{timer=timer-Time.deltaTime;
			if(timer<=0)
			{
			Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Rigidbody clone; 
			clone = Instantiate (bullet, shootpoint.transform.position, transform.rotation)as Rigidbody;
			clone.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				timer=2;
				}
		}
	}
}
