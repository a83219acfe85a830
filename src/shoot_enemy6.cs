/*
 * Spawns the "burst2" effect and a bullet at "shootpoint6" and fires the bullet along this
 * object's forward axis, but only while AI6.hit is true.
 */
using UnityEngine;

public class shoot_enemy6 : MonoBehaviour {
	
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
		shootpoint=GameObject.Find("shootpoint6");
	}
	
	// Update is called once per frame
	void Update () {
		if(AI6.hit==true)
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
