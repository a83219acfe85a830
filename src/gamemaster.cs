/*
 * Spawns enemy soldiers at scene start and sets a stage count for the level. Start finds three
 * pairs of spawn markers by name and loads the "soldier1", "soldier2" and "soldier3" prefabs from
 * Resources. It places one copy at each marker's position and rotation, six soldiers in all.
 */
using UnityEngine;

public class gamemaster : MonoBehaviour 
{
	public GameObject[] spawnpoints;
	public GameObject[] spawnpoints1;
	public GameObject[] spawnpoints2;
	public GameObject Soldier1;
	public GameObject Soldier2;
	public GameObject Soldier3;
	public int totalStages;

	// Use this for initialization
	void Start () 
	{
		spawnpoints = new GameObject[2];
		// Marker names are 1-based: i = 0 finds "spawnpointss1" and i = 1 finds "spawnpointss2".
		// The same pattern applies to "sp" and "pt".
		for(int i =0; i < 2; i ++)
		{
			spawnpoints[i] = GameObject.Find("spawnpointss" + (i+1));
		}
		
		
		Soldier1 = (GameObject)Resources.Load ("soldier1", typeof(GameObject));
		
		
		for(int i =0; i < 2; i ++)
		{
			Instantiate(Soldier1, spawnpoints[i].transform.position,spawnpoints[i].transform.rotation);
		}
		spawnpoints1 = new GameObject[2];
		for(int i =0; i < 2; i ++)
		{
			spawnpoints1[i] = GameObject.Find("sp" + (i+1));
		}
		
		
		Soldier2 = (GameObject)Resources.Load ("soldier2", typeof(GameObject));
		
		
		for(int i =0; i < 2; i ++)
		{
			Instantiate(Soldier2, spawnpoints1[i].transform.position,spawnpoints1[i].transform.rotation);
		}

		spawnpoints2 = new GameObject[2];
		for(int i =0; i < 2; i ++)
		{
			spawnpoints2[i] = GameObject.Find("pt" + (i+1));
		}
		
		
		Soldier3 = (GameObject)Resources.Load ("soldier3", typeof(GameObject));
		
		
		for(int i =0; i < 2; i ++)
		{
			Instantiate(Soldier3, spawnpoints2[i].transform.position,spawnpoints2[i].transform.rotation);
		}
		// totalStages becomes 2, 5 or 7 for build index 1, 2 or 3. Any other index leaves the
		// value it already had.
		if(Application.loadedLevel ==1)
		{
			totalStages=2;
		}
		if(Application.loadedLevel ==2)
		{
			totalStages=5;
		}
		if(Application.loadedLevel ==3)
		{
			totalStages=7;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
