/*
 * Destroys its own object about 0.2 seconds after its first frame.
 */
using UnityEngine;

public class muzzledestroy : MonoBehaviour 
{

	void Start () 
	{
		
	}
	

	void Update () 
	{
		Destroy(gameObject, 0.2f); 
	}
}
