/*
 * Spawns the "burst2" effect and a bullet at "shootpoint9" and fires the bullet along this
 * object's forward axis, but only while AIi9.hit is true.
 */
using UnityEngine;

public class shoot_enemyi9 : MonoBehaviour {
	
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
		// This is the same name shoot_enemy9 looks up. If several active objects share it, Find
		// returns just one of them.
		shootpoint=GameObject.Find("shootpoint9");
	}
	
	// Update is called once per frame
	void Update () {
		if(AIi9.hit==true)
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
