/*
 * Calls HealthDecrease2 on the object named Player each time a Player-tagged collider enters; the
 * trigger is not destroyed.
 */
using UnityEngine;

public class damage2 : MonoBehaviour {

	void Start () {
	
	}
	

	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            GameObject.Find("Player").GetComponent<healthcontrol>().HealthDecrease2();
        }
    }
}
