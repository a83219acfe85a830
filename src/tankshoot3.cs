/*
 * While tankAI3.hit is set, counts down and fires a burst5 muzzle flash and a bullet, first after
 * half a second, then every two seconds.
 */
using UnityEngine;

public class tankshoot3 : MonoBehaviour {

	public	Rigidbody bullet;
	public	float speed; 
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	public GameObject shootpoint2;
	
	void Start () {
		speed = 100.0f;
		timer= 0.5f;
		muzzle = (GameObject)Resources.Load("burst5", typeof(GameObject));
		
		// The fields are filled crosswise: bullets spawn at tank3shootp2 and the flash appears at
		// tank3shootp.
		shootpoint = GameObject.Find("tank3shootp2");
		shootpoint2 = GameObject.Find("tank3shootp");
	}
	
	void Update () {
		if(tankAI3.hit==true)
		{
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Instantiate(muzzle, shootpoint2.transform.position, shootpoint2.transform.rotation);
				
				Rigidbody thisBullet = Instantiate(bullet, shootpoint.transform.position, shootpoint.transform.rotation) as Rigidbody;
		    	// Direction comes from this object's axis, so the tank's facing, set by tankAI3's
		    	// LookAt, aims the shot.
		    	thisBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				timer = 2f;
			}
		}
		else if(tankAI3.hit==false)
		{
			
		}
	}
}
