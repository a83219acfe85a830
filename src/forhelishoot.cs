/*
 * Fires projectiles from the "helishoot" point while the static helisoldierAI.hit flag is true.
 * The first shot comes 3 seconds after hit turns on, and later shots come every 2 seconds. Each
 * shot spawns the "burst2" effect and a bullet Rigidbody sent along this object's forward axis at
 * speed 220.
 */
using UnityEngine;

public class forhelishoot : MonoBehaviour 
{
	public Rigidbody bullet;
	public float speed;
	public GameObject point;
	public float timer;
	public GameObject muzzle;
	public GameObject shootpoint;
	// Use this for initialization
	void Start ()
	{
        speed = 220;
		timer = 3;
		muzzle = (GameObject)Resources.Load("burst2",typeof(GameObject));
		shootpoint = GameObject.Find("helishoot");	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(helisoldierAI.hit)
		{
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				Instantiate(muzzle,shootpoint.transform.position,transform.rotation);
				Rigidbody instantiatedproj = Instantiate(bullet,shootpoint.transform.position,transform.rotation) as Rigidbody;
				instantiatedproj.velocity = transform.TransformDirection(new Vector3 (0, 0, speed));
				// The countdown pauses while hit is false; it does not reset.
				timer =2;
			}
		}
		else if(!helisoldierAI.hit)
		{
			
		}
	}
}
