/*
 * While tankAI2.hit is set, counts down and fires a burst5 muzzle flash at tank2shootp and a
 * bullet from tank2shootp2, first after half a second, then every two seconds.
 */
using UnityEngine;

public class tankshoot2 : MonoBehaviour {

	public	Rigidbody bullet;
	public	float speed; 
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	public GameObject shootpoint2;
	
	void Start () {
		// Start overwrites any inspector values for speed and timer.
		speed = 100.0f;
		timer= 0.5f;
		muzzle = (GameObject)Resources.Load("burst5", typeof(GameObject));
		
		shootpoint = GameObject.Find("tank2shootp");
		shootpoint2 = GameObject.Find("tank2shootp2");
	}
	
	void Update () {
		if(tankAI2.hit==true)
		{
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Instantiate(muzzle, shootpoint.transform.position, shootpoint.transform.rotation);
				
				Rigidbody thisBullet = Instantiate(bullet, shootpoint2.transform.position, shootpoint2.transform.rotation) as Rigidbody;
		    	// The bullet travels along this object's local forward axis, converted to world
		    	// space, at speed units per second.
		    	thisBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				timer = 2f;
			}
		}
		else if(tankAI2.hit==false)
		{
			
		}
	}
}
