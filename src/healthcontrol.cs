/*
 * Tracks player health, starting at 260, and copies it each frame into the width of the health bar
 * rect on the "health" object. Other scripts lower it through fixed steps of 4, 15 or 10, or
 * through ApplyDamage.
 */
using UnityEngine;

public class healthcontrol : MonoBehaviour 
{
	public float health;
	private GameObject healthGUI;

	// Use this for initialization
	void Start () 
	{

		health = 260;
		healthGUI = GameObject.Find("health");

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Below 1, time is frozen and end.isover raises the failure screen. The bar keeps its last
		// width.
		if(health >= 1)
		{		
			healthGUI.GetComponent<healthgui>().logoBGR.width = health;
		}
		else 
		{
            Time.timeScale = 0f;
            end.isover = true;
        }
	}
	public void HealthDecrease()
	{
		health = health - 4;
	}
    public void HealthDecrease1()
    {
        health = health - 15;
    }
    public void HealthDecrease2()
    {
        health = health - 10;
    }
    public void ApplyDamage(int damage)
    {
        health = health - damage;
    }
}
