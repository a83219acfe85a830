/*
 * On touching a Player-tagged collider, calls HealthDecrease1 on the object named Player, then
 * destroys itself so it hits only once.
 */
using UnityEngine;

public class damage : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameObject.Find("Player").GetComponent<healthcontrol>().HealthDecrease1();
            Destroy(this.gameObject);
        }
    }
}
