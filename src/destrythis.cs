using UnityEngine;

/// <summary>
/// Removes this object 10 seconds after it appears.
/// </summary>
public class destrythis : MonoBehaviour 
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
