/*
 * Shows the level-failed screen once the static isover flag is set from outside, for example by
 * healthcontrol when health drops below 1. While isover is true, OnGUI freezes time, disables the
 * HUD and touch scripts, and offers restart, main menu and quit. Quit opens a confirmation stage
 * tracked by isquit. An interstitial ad is requested once per instance, guarded by
 * interstialCheck.
 */
using UnityEngine;
public class end : MonoBehaviour 
{
	public GUIStyle backimgbgr;
	public Rect backimg;
	public GUIStyle panelbgr;
	public Rect panel;
	public GUIStyle panel2bgr;
	public Rect panel2;
	/// <summary>
	/// Static, so any script can raise the failure screen. Start resets it to false when this
	/// component starts.
	/// </summary>
	public static bool isover;
	public GUIStyle menubgr;
	public Rect menu;
	public GUIStyle restartbgr;
	public Rect restart;
	public GUIStyle quitbgr;
	public Rect quit;
	public GUIStyle yesbgr;
	public Rect yes;
	public GUIStyle nobgr;
	public Rect no;
	public GUIStyle soldierbgr;
	public Rect soldier;
	public GUIStyle soldier2bgr;
	public Rect soldier2;
	public GUIStyle levelfailedbgr;
	public Rect levelfailed;
	public bool isquit;
    private AdmobVNTIS_Interstitial interstitial;
    public bool interstialCheck;

    public float width = 1280;
	public float height = 800;
	// Use this for initialization
	void Start () 
	{
        isquit = false;
		isover = false;
        interstialCheck = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
	void OnGUI()
	{
		float scaleX = Screen.width / width;
		float scaleY = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (scaleX, scaleY, 1));
		// OnGUI can run several times per frame, so the freeze, the GameObject.Find lookups and
		// the disables repeat on each call while the screen is shown.
		if(isover)
		{
            Time.timeScale = 0f;
			GUI.Box(backimg,string.Empty,backimgbgr);
			GUI.Box(panel,string.Empty,panelbgr);
			GUI.Box(levelfailed,string.Empty,levelfailedbgr);
			GUI.Box(soldier,string.Empty,soldierbgr);
			GameObject.Find ("CF-fpp").GetComponent<TouchController>().enabled =false;
			GameObject.Find ("time").GetComponent<time>().enabled =false;
            GameObject.Find ("health").GetComponent<healthgui>().enabled =false;
            GameObject.Find ("score").GetComponent<score>().enabled =false;
			if(GUI.Button(restart,string.Empty,restartbgr))
			{
				// Restart maps the build index to a scene name: index 2 loads "l1", 3 loads "l2",
				// 4 loads "l3" and 5 loads "l4". Any other index does nothing. Time scale returns
				// to 1 before loading because it was set to 0 above.
				if(Application.loadedLevel==2)
				{
					Time.timeScale = 1;
					Application.LoadLevel("l1");
				}
				if(Application.loadedLevel==3)
				{
					Time.timeScale = 1;
					Application.LoadLevel("l2");
				}
				if(Application.loadedLevel==4)
				{
					Time.timeScale = 1;
					Application.LoadLevel("l3");
				}
				if(Application.loadedLevel==5)
				{
					Time.timeScale = 1;
					Application.LoadLevel("l4");
				}
			}
			if(GUI.Button(menu,string.Empty,menubgr))
			{
				Time.timeScale = 1;
				Application.LoadLevel("mainmenu");
			}
			if(GUI.Button(quit,string.Empty,quitbgr))
			{
				isquit = true;
			}
			// The confirmation draws over the failed panel. No clears isquit and sets time scale
			// to 1, but the next OnGUI call sets it back to 0 while isover stays true.
			if(isquit)
			{
				Time.timeScale = 0f;
				GUI.Box(backimg,string.Empty,backimgbgr);
				GUI.Box(panel2,"Do You Want To Exit?",panel2bgr);
				GUI.Box(soldier2,string.Empty,soldier2bgr);
				if(GUI.Button(yes,string.Empty,yesbgr))
				{
					Application.Quit();
				}
				if(GUI.Button(no,string.Empty,nobgr))
				{
					isquit = false;
					Time.timeScale = 1;
				}
			}	
            if(interstialCheck)
            {
                // The flag is cleared first, so the ad is requested once rather than on every GUI
                // call.
                interstialCheck = false;
                interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
                interstitial.showInterstitial();
            }
		}
    }
}
