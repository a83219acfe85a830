/*
 * While tankAI1.hit is set, counts down and fires a burst5 muzzle flash and a bullet along this
 * object's forward axis: first after half a second, then every two seconds.
 */
using UnityEngine;

public class tankshoot1 : MonoBehaviour {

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
		
		shootpoint = GameObject.Find("tankshootp1");
		shootpoint2 = GameObject.Find("tankshootp2");
	}
	
	void Update () {
		if(tankAI1.hit==true)
		{
			// The countdown pauses, rather than resets, whenever hit is false.
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				
				Instantiate(muzzle, shootpoint2.transform.position, transform.rotation);
				
				Rigidbody thisBullet = Instantiate(bullet, shootpoint.transform.position, shootpoint.transform.rotation) as Rigidbody;
		    	// The velocity comes from this object's axis, not the shoot point's rotation.
		    	thisBullet.velocity = transform.TransformDirection(new Vector3(0,0,speed));
				timer = 2f;
			}
		}
		else if(tankAI1.hit==false)
		{
			
		}
	}
}
