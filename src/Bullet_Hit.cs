using UnityEngine;
 

public class Bullet_Hit : MonoBehaviour {
		GameObject rag;
		GameObject chr;
	// Use this for initialization
	void Start () {
				rag = (GameObject)Resources.Load("Soldier_rag",typeof(GameObject));
				chr = gameObject.transform.FindChild ("UACK2012").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void HitByBullet()
	{
		// Sets the pose on the loaded prefab itself, so Instantiate copies that pose.
		rag.transform.position = chr.transform.position;
		rag.transform.rotation = chr.transform.rotation;
		Instantiate(rag);
		// Hides the live model so only the ragdoll shows.
		chr.SetActive(false);
	}
}
