using UnityEngine;

public class spawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A single Marine is spawned once, at this object's pose, from a prefab under a Resources
		// folder.
		Instantiate(Resources.Load("_prefabs/Marine",typeof(GameObject)),transform.position,transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
