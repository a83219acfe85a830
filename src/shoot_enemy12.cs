/*
 * Fires while the static flag AI12.hit is true: a burst2 muzzle effect and a bullet spawn at
 * shootpoint12, and the bullet gets velocity 100 along this object's forward axis.
 */
using UnityEngine;

public class shoot_enemy12 : MonoBehaviour 
{
	public Rigidbody bullet;
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	
	void Start () 
	{
		speed = 100;
		timer = 0.2f;
		muzzle=Resources.Load("burst2",typeof(GameObject))as GameObject;
		shootpoint = GameObject.Find("shootpoint12");
	}
	
	void Update () 
	{
	if(AI12.hit)
	{
			// The first shot comes 0.2 seconds of flag time after Start, then one every 2 seconds;
			// the countdown pauses while the flag is false.
			timer -= Time.deltaTime;
		if(timer <= 0)
		{
			Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
			Rigidbody instantiatedprojectile = Instantiate(bullet,shootpoint.transform.position,transform.rotation)as Rigidbody;
			instantiatedprojectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
			timer = 2f;
		}
	}
				
	}
}
