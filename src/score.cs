/*
 * Runs the in-level HUD: it draws the score and a soldier counter, decides when a mission is
 * complete, and handles the pause menu and the Escape exit dialog. Completion depends on the build
 * index from Application.loadedLevel. When GameScore equals that level's target through a 6 second
 * countdown, it saves the unlock key read by levelselection and shows the completion panel. Pause,
 * completion and the exit dialog freeze play by setting Time.timeScale to 0, and the buttons that
 * resume or change scene set it back to 1.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class score : MonoBehaviour 
{
	public GameObject interstitial;
	
	public GUIStyle scor;
	public Rect scoreR;
	/// <summary>
	/// Completion compares this with exact equality, so the score must land on the target (600,
	/// 1200, 2000 or 2500) and stay there.
	/// </summary>
	public int GameScore;
	
	public GUIStyle pauseBGR;
	public Rect pause;
	public bool ispaused;
		
	public GUIStyle resumeBGR;
	public Rect resume;
	
	public GUIStyle restartBGR;
	public Rect restart;
	
	public GUIStyle menuBGR;
	public Rect menu;
	
	public Rect comp;
	public GUIStyle compBGR;
	public bool compe;
	
	public bool isreume;
	public bool isrestart;
	public bool ismenu;
	
	public Rect pscor;
	public GUIStyle pscoreBGR;
	
	public GUIStyle mainBGR;
	public Rect maintext;
	
	
	public GUIStyle nextBGR;
	public Rect next;
	
	public bool isnext;
	public bool ismain;
	
	public GUIStyle yesBGR;
	public Rect yestext;
	
	public GUIStyle noBGR;
	public Rect notext;
	
	
	public bool ischecked;
	
	public Rect sure;
	public GUIStyle suretext;
	public bool yespressed;
	public bool nopressed;
	
	public int count;
	
	public GUIStyle countBGR;
	public Rect counter;
	
	public GUIStyle Gamebgr;
	public Rect gamepanel;
	
	public GUIStyle pausetextbgr;
	public Rect pausetext;
	
	
	public bool cfdisable;
	
	private bool adToggle;
	
	public float tim;
	
	public GUIStyle pausepanelbgr;
	public Rect pausepanel;
	
	public GameObject soundCamera;
	
	public GameObject camdisable;
	
	/// <summary>
	/// The number of seconds the score must stay at the target before the completion panel shows.
	/// </summary>
	public float timer;
	
	
	
	public float width = 1280, height = 800;
	
	void Start () 
	{
		adToggle = true;
		
		cfdisable = false;
		
		GameScore = 0;
		
		compe = false;
		
		ismenu = false;
		
		nopressed = false;
		yespressed = false;
		
		isreume = false;
		
		ischecked = false;
		
		ismain = false;
		isnext = false;
		
		isrestart = false;
		ispaused = false;
		
		count = 0;
		timer = 6f;
		
		camdisable=GameObject.Find("democam");
	}
	
	void Update () 
	{
	
		// Escape freezes time and raises ischecked; OnGUI shows the exit dialog only while the
		// pause menu is closed.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			ischecked = true;
		}
		
		
	}
	
	void OnGUI()
	{
		float scalex = Screen.width / width;
		float scaley = Screen.height / height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scalex, scaley, 1));
		
		GUI.Box(gamepanel,"",Gamebgr);
		
		GUI.Box(scoreR, "Score " + GameScore,scor);
		
	// Build index 2 means 6 soldiers and a target of 600; completion stores l2 = 1, which unlocks
	// Mission 2 in levelselection.
	if(Application.loadedLevel ==2)
	{
			GUI.Box(counter, "Soldiers "+ count + "/6",countBGR);		
			if(GameScore == 600)
			{
				// Unity calls OnGUI more than once per frame (for layout and repaint), and each
				// call subtracts deltaTime from this countdown.
				timer -= Time.deltaTime;
				if(timer <=0f)
				{
				compe = true;
				PlayerPrefs.SetInt("l2",1);
				}
			}
	}
	if(Application.loadedLevel ==3)
	{
			GUI.Box(counter, "Soldiers "+ count + "/12",countBGR);		
			if(GameScore == 1200)
			{
				timer -= Time.deltaTime;
				if(timer <=0f)
				{
					compe = true;
					PlayerPrefs.SetInt("l3",2);
				}
			}
	}
	if(Application.loadedLevel ==4)
	{
			GUI.Box(counter, "Soldiers "+ count + "/20",countBGR);		
			if(GameScore == 2000)
			{
				timer -= Time.deltaTime;
				if(timer <=0f)
				{
					compe = true;
						PlayerPrefs.SetInt("l4",3);
				}
			}
	}
	if(Application.loadedLevel ==5)
	{
			GUI.Box(counter, "Soldiers "+ count + "/25",countBGR);		
			if(GameScore == 2500)
			{
				timer -= Time.deltaTime;
				if(timer <=0f)
				{
					compe = true;
				}
			}
   }
		// compe is cleared inside this block, but the level block above sets it again on the next
		// pass while the score stays at the target and the timer is at or below 0, so the panel
		// stays up.
		if(compe)
		{
			GameObject.Find("CF-fpp").GetComponent<TouchController>().enabled = false;
			Time.timeScale = 0;
			
			GUI.Box(pscor,"",pscoreBGR);
			
			
			GUI.Button(comp,"",compBGR);
			
			
			compe = false;
			if(GUI.Button(maintext,"",mainBGR))
			{
			Time.timeScale = 1;
			Application.LoadLevel("mainmenu");
			}
			
			
			// Next loads l2, l3 or l4 for build indices 2 to 4, and mainmenu for index 5.
			if(Application.loadedLevel ==2)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Time.timeScale = 1;
					Application.LoadLevel("l2");
				}
			}
			
			if(Application.loadedLevel ==3)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Time.timeScale = 1;
					Application.LoadLevel("l3");
				}
			}
			
			if(Application.loadedLevel ==4)
			{
				if(GUI.Button(next,"",nextBGR))
				{
					Time.timeScale = 1;
					Application.LoadLevel("l4");
				}
			}
			
			if(Application.loadedLevel ==5)
			{
				if(GUI.Button(next,"",nextBGR))
				{	
					Time.timeScale = 1;
					Application.LoadLevel("mainmenu");
				   }	
			 }	
		  }
		
		// Each press of pause also shows an interstitial ad.
		if(GUI.Button(pause,"",pauseBGR))
		{	
			ispaused = true;
			interstitial.GetComponent<AdmobVNTIS_Interstitial>().showInterstitial();	
		}
		// While paused, every pass mutes the main camera's AudioSource again, disables touch
		// control and freezes time, so Camera.main needs an AudioSource.
		if(ispaused)
		{
		GUI.Box(pausepanel,"",pausepanelbgr);
		GUI.Box(pausetext,"",pausetextbgr);
		
		Camera.main.GetComponent<AudioSource>().mute = true;
		
		GameObject.Find("CF-fpp").GetComponent<TouchController>().enabled = false;
		
		Time.timeScale = 0;
			
		if(GUI.Button (resume,"",resumeBGR))
		{
			Time.timeScale = 1;
			ispaused = false;
			isreume = false;
			GameObject.Find("CF-fpp").GetComponent<TouchController>().enabled = true;
			Camera.main.GetComponent<AudioSource>().mute = false;
		}
		
		if(Application.loadedLevel ==2)
		{
			// Restart loads the scene numbered one below the build index (2 loads l1, 3 loads l2);
			// the lines after LoadLevel still run in this pass.
			if(GUI.Button (restart,"",restartBGR))
			{
				Application.LoadLevel("l1");
				ispaused = false;
				Time.timeScale = 1;	
				isrestart = false;
				camdisable.GetComponent<demomov>().enabled=false;
			}
		}	
		
		if(Application.loadedLevel ==3)
		{
			if(GUI.Button (restart,"",restartBGR))
			{
				Application.LoadLevel("l2");
				ispaused = false;
				Time.timeScale = 1;	
				isrestart = false;
			}
		}
		
		if(Application.loadedLevel ==4)
		{
			if(GUI.Button (restart,"",restartBGR))
			{
				Application.LoadLevel("l3");
				ispaused = false;
				Time.timeScale = 1;	
				isrestart = false;	
			}
		}
		
		if(Application.loadedLevel ==5)
		{
			if(GUI.Button (restart,"",restartBGR))
			{
				Application.LoadLevel("l4");
				ispaused = false;
				Time.timeScale = 1;	
				isrestart = false;	
			}
		}
		
		if(GUI.Button (menu,"",menuBGR))
		{
			Time.timeScale = 1;
			Application.LoadLevel("mainmenu");
			ismenu = false;
			ispaused = false;
		}
		
		}
		else if(!ispaused && ischecked)
		{
			Debug.Log("ischecked is start");	
			yespressed = !yespressed;
			nopressed = !nopressed;
								
			GUI.Box(sure,"Do you want to exit???",suretext);
				
			
			
			
			if(GUI.Button(yestext,"",yesBGR)) 
				{
					Debug.Log ("yes is pressed");
					
						Application.Quit();
				}
				
				if(GUI.Button(notext,"",noBGR))
				{
					ischecked = false;
					Time.timeScale = 1;
					nopressed = false;
				}
				
			
	
		}
	}
}
