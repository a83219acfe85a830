/*
 * Shows the main menu and switches between three views using the ismenu, isquit and help flags:
 * the menu buttons, a quit confirmation and a help panel. Start shows a banner and an interstitial
 * ad through components on the assigned objects. OnGUI draws the shared background and title boxes
 * on every pass, then draws whichever view its flag enables.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour 
{
    public GameObject banner;
	public GameObject interstitial;

	public GUIStyle backimgbgr;
	public Rect backimg;

	public GUIStyle panelbgr;
	public Rect panel;
	
	public GUIStyle titlebgr;
	public Rect title;
	
	public GUIStyle frontlinebgr;
	public Rect frontline;
	
	public GUIStyle forcesbgr;
	public Rect forces;
	
	public GUIStyle combatbgr;
	public Rect combat;
	
	public GUIStyle panel2bgr;	
	public Rect panel2;
	
	public GUIStyle playbgr;
	public Rect play;
	
	public GUIStyle moregamesbgr;
	public Rect moregames;
	
	public GUIStyle quitbgr;
	public Rect quit;
	
	public GUIStyle yesbgr;
	public Rect yes;
	
	public GUIStyle nobgr;
	public Rect no;
	
	public GUIStyle instructionbgr;
	public Rect instruction;
		
	public GUIStyle backbgr;
	public Rect back;
	
	public GUIStyle panel3bgr;
	public Rect panel3;
	
	public GUIStyle soldierbgr;	
	public Rect soldier;
	
	public GUIStyle soldier2bgr;	
	public Rect soldier2;
	
	public GUIStyle soldier3bgr;	
	public Rect soldier3;
	
	
	/// <summary>
	/// Start begins with only ismenu set; the menu buttons clear it when they open the quit or help
	/// view, and those views set it again when closed.
	/// </summary>
	public bool help;
	
	public bool isquit;
	
	public bool ismenu;
	
	
	public float width = 1280, height = 800;
	
	
	void Start () 
	{
		isquit = false;
		
		help = false;
		
		ismenu = true;
		
		// banner and interstitial must be assigned with these components, or Start fails before
		// the flags are used.
		banner.GetComponent<AdmobVNTIS>().showBanner();
		interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();
	}
	
	void Update () 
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
		
		GUI.Box(title,"",titlebgr);
		
		GUI.Box(frontline,"",frontlinebgr);
		GUI.Box(forces,"",forcesbgr);
		GUI.Box(combat,"",combatbgr);

		

		if(ismenu)
		{
			if(GUI.Button(play,"",playbgr))
			{
				isquit = false;
				Application.LoadLevel("levelselection");
			}
			
		if(GUI.Button(moregames,"",moregamesbgr))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Games%20Maker&hl=en");
		}
			
			// Quit and help clear ismenu so the main buttons disappear while their view is open.
			if(GUI.Button(quit,"",quitbgr))
			{
				isquit = true;
				
				ismenu = false;
			}
			
			
						if(GUI.Button(instruction,"",instructionbgr))
						{
							ismenu = false;
							help = true;
						}	
		}
		
		if(isquit)
		{		
		// The background is drawn again so it covers the title boxes behind the dialog.
		GUI.Box(backimg,"",backimgbgr);



		GUI.Box(panel2, "Do You Want To Quit?",panel2bgr);
		GUI.Box(soldier2,"",soldier2bgr);
			
			if(GUI.Button(yes,"",yesbgr)) 
				{
					Debug.Log("quit");
					
						Application.Quit();
				}
				
				if(GUI.Button(no,"",nobgr)) 
				{
					ismenu = true;
					Time.timeScale = 1;
					isquit = false;
				}
		}
		
		if(help)
		{
			// Clearing isquit on every pass keeps the quit dialog from drawing together with the
			// help panel.
			isquit = false;
			
			GUI.Box(backimg,"",backimgbgr);
		
			GUI.Box(panel3,"Your Mission Should You Choose\n\nTo Accept It !! \n\nShoot and kill the rangers \n\nThat are eager to attack you \n\nif you miss. Complete Missions  \n\nand advance to new challenge ",panel3bgr);
			
			GUI.Box(soldier3,"",soldier3bgr);
			
			if(GUI.Button(back,"",backbgr))
			{
				help = false;
				ismenu = true;
			}
		}
		

	}
}
