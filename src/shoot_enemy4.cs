/*
 * While AI1.hit is true, fires a bullet every 2 s (the first after 0.2 s) at speed 50, showing a
 * "burst2" effect at "shootpoint4".
 */
using UnityEngine;

public class shoot_enemy4 : MonoBehaviour {
		

		public Rigidbody bullet; 
	 	public float speed;
		public GameObject point;
		public float timer;
		public GameObject muzzle;
		public GameObject shootpoint;

	// Use this for initialization
	void Start () {
		speed=50;
		timer=0.2f;
		muzzle = (GameObject)Resources.Load("burst2",typeof(GameObject));
		shootpoint=GameObject.Find("shootpoint4");
	}

	// Update is called once per frame
	void Update () {
	if(AI1.hit==true)
		{timer=timer-Time.deltaTime;
			if(timer<=0)
			{
			Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Rigidbody clone; 
			// The bullet spawns at this object's own position. Only the muzzle effect uses
			// shootpoint4.
			clone = Instantiate (bullet, transform.position, transform.rotation)as Rigidbody;
			clone.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
				timer=2;
				}
		}
	}
}
