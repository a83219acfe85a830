/*
 * Runs a level countdown whose length depends on the loaded scene index. Below zero, it freezes
 * time and sets end.isover. OnGUI draws the rounded time, scaled from a 1280x800 layout.
 */
using UnityEngine;

public class time : MonoBehaviour {
	
	public GUIStyle timebgr;
	public Rect times;
	public float timer;
	
	public float width = 1280f;
	public float height = 800f;
	
	// Use this for initialization
	void Start () {
		
		// Other scene indices keep the inspector value of timer.
		if(Application.loadedLevel==2)
		{
			timer=100f;
		}
		
		if(Application.loadedLevel==3)
		{
			timer=160f;
		}
		if(Application.loadedLevel==4)
		{
			timer=250f;
		}
		if(Application.loadedLevel==5)
		{
			timer=300f;
		}
	}
	
	void Update () {
		if(timer >= 0)
		{
			timer -= Time.deltaTime;
		}
		else
		{
			Time.timeScale=0f;
			end.isover=true;
		}	
	}
	void OnGUI() {
		var scaleX = Screen.width / width;
		var scaleY = Screen.height / height;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
		
		GUI.Box(times, "Time: "+Mathf.RoundToInt(timer), timebgr);
	}
}
