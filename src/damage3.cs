/*
 * Calls HealthDecrease on the object named Player whenever a Player-tagged collider enters this
 * trigger, and stays active.
 */
using UnityEngine;

public class damage3 : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameObject.Find("Player").GetComponent<healthcontrol>().HealthDecrease();
        }
    }
}
