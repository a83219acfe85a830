/*
 * Draws the mission selection screen on a 1280x800 layout that is scaled to the screen on each
 * OnGUI pass. Mission 1 always loads. Missions 2 to 4 show a button only when the PlayerPrefs keys
 * l2, l3 and l4 hold 1, 2 and 3, which are the values score writes on completion. Otherwise they
 * show a lock texture.
 */
using UnityEngine;

public class levelselection : MonoBehaviour 
{
	public GUIStyle panelbgr;
	public Rect panel;
	
	public GUIStyle backimgbgr;
	public Rect backimg;
	
	public GUIStyle selectbgr;
	public Rect select;
	
	public GUIStyle selectpanelbgr;
	public Rect selectpanel;
	
	public GUIStyle soldierbgr;
	public Rect soldier;
	
	public GUIStyle level1bgr;
	public Rect level1;
	
	public GUIStyle level2bgr;
	public Rect level2;
	
	public Texture2D lockTex2;
	public Rect lockR2;
	
	
	public GUIStyle level3bgr;
	public Rect level3;
	
	public Texture2D lockTex3;
	public Rect lockR3;
	
	public GUIStyle level4bgr;
	public Rect level4;
	
	public Texture2D lockTex4;
	public Rect lockR4;
	
	public GUIStyle backbgr;
	public Rect back;
	
	public Texture2D lockTex5;
	public Rect lockR5;
	
	public Texture2D lockTex6;
	public Rect lockR6;
	
	
	public float width = 1280, height = 800;

	void Start () 
	{
	}
	
	void OnGUI()
	{
		float scalex = Screen.width / width;
		float scaley = Screen.height / height;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
				
		GUI.Box(backimg,"",backimgbgr);
		GUI.Box(panel,"",panelbgr);
		GUI.Box(soldier,"",soldierbgr);
		GUI.Box(selectpanel, "MISSION SELECTION",selectpanelbgr);
		GUI.Box(select,"",selectbgr);
		
		if(GUI.Button(level1, "Mission 1",level1bgr))
            {
			Application.LoadLevel("l1");
		}
   		// GetInt returns 0 for a key that was never set, so a fresh install shows the lock.
   		if(PlayerPrefs.GetInt("l2")==1)
		{
			if(GUI.Button(level2,"Mission 2",level2bgr))
			{    
				Application.LoadLevel("l2");	
			}
		}
		else
		{	
			GUI.DrawTexture(lockR2,lockTex2);
		}
		// The unlock test needs the exact stored value, here 2, not just any nonzero value.
		if(PlayerPrefs.GetInt("l3")==2)
		{
			if(GUI.Button(level3,"Mission 3",level3bgr))
			{   
				Application.LoadLevel("l3");
			}
		}
		else
		{	
			GUI.DrawTexture(lockR3,lockTex3);
		}
		if(PlayerPrefs.GetInt("l4")==3)
		{
			if(GUI.Button(level4,"Mission 4",level4bgr))
			{   
				Application.LoadLevel("l4");		
			}
		}
		else
		{	
			GUI.DrawTexture(lockR4,lockTex4);
		}
		// Slots 5 and 6 always show their lock textures.
		GUI.DrawTexture(lockR5,lockTex5);
		GUI.DrawTexture(lockR6,lockTex6);
		
		if(GUI.Button(back,"",backbgr))
		{	
			Application.LoadLevel("mainmenu");
		}
	}
}
