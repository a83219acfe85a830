using UnityEngine;

/// <summary>
/// Removes the bullet 10 seconds after it appears.
/// </summary>
public class destroybullet : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame, so the scheduled destroy is requested again each frame.
		Destroy (gameObject, 10);
	}
}
