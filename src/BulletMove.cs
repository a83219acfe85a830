/*
 * Moves a bullet forward at 100 units per second in local space with a small random sideways
 * jitter, and does not move while timeScale is 0. Any collision destroys it. Hitting a
 * Player-tagged object also spawns blood and applies 5 damage.
 */
using UnityEngine;

public class BulletMove : MonoBehaviour {
 
	public GameObject player, blood;
	public int bulletSpeed;

	void Start () {
		bulletSpeed = 100;
		blood = (GameObject)Resources.Load("_prefabs/BloodSplatEffect",typeof(GameObject)); 
		player = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {

	   	Destroy (gameObject, 1.5f);
		if (Time.timeScale != 0) {
			transform.Translate(Random.Range(-0.1f,0.1f),Random.Range(-0.1f,0.1f),bulletSpeed * Time.deltaTime,Space.Self);
			
		}
	}	
	
	 
		void OnCollisionEnter (Collision col) {
				if(col.gameObject.tag=="Player") { Debug.Log("sas");
			Object.Instantiate(blood, transform.position, Quaternion.identity);
			GameObject.Find ("Player").GetComponent<healthcontrol>().ApplyDamage(5);
						
					GameObject.Destroy(gameObject);
				}
				GameObject.Destroy(gameObject);
			 
		}
    
	
}
