/*
 * Makes a soldier fire at the helicopter "heli1" once it is within 450 units, and sets the static
 * hit flag that forhelishoot reads. Firing lasts a 22 second countdown, after which hit is cleared
 * and the soldier is destroyed 1 second later.
 */
using UnityEngine;

public class helisoldierAI : MonoBehaviour 
{
	public float distance1;
	public float distance2;
	public float distance3;
    
    public GameObject point1;
    public GameObject heli;
    public GameObject point2,soldier;
	public int movetowards;
	public float speed;
	public static bool hit;
	public float timer;
	
	// Use this for initialization
	void Start () 
	{
		point1 = GameObject.Find ("armpoint1");
		point2 = GameObject.Find ("armpoint2");
		heli = GameObject.Find ("heli1");
		soldier = GameObject.Find("soldierforheli");
		speed = 5;
		movetowards = 1;
		timer = 22;
		soldier.SetActive(true);
		hit = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		distance3 = Vector3.Distance(transform.position, heli.transform.position);
		
		// Out of range the countdown stops. After it reaches zero, each in-range frame sets hit to
		// true and then back to false, and requests Destroy again until the object is removed.
		if(distance3 < 450)
		{
			hit = true;
			transform.LookAt(heli.transform.position);
			animation.CrossFade("Fire_standing");
			timer -= Time.deltaTime;
			if(timer <= 0)
			{
				hit = false;
				Destroy(gameObject, 1);
			}
		}
	}
}
