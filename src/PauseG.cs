/*
 * Provides the in-mission pause menu: a pause button that, once pressed, freezes time, deactivates
 * the object found as "CF-FPP" and shows resume, restart and exit buttons with the current
 * mission's briefing. Nothing is drawn while end.isover, LevelComplete.isComplete or
 * InExitGameGUI.isQuit is set, so those screens take over. Resume reactivates the object and
 * restores time; restart and exit restore time before loading a scene.
 */
using UnityEngine;


public class PauseG : MonoBehaviour 
{
    public GUIStyle guiBox;
    public Rect guiBoxR;

    public GUIStyle MissionDesc;
    public Rect MissionDescR;

	public GUIStyle pause_btn;
	public Rect pause_btnR;
	
	public GUIStyle resume;
	public Rect resumeR;
	
	public GUIStyle restart;
	public Rect restartR;
	
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	
	/// <summary>
	/// Looked up by name once in Start; it may be null, which every use checks.
	/// </summary>
	private GameObject control;
	
	public bool isPaused;
	
	private float native_width = 1280;
	private float native_height = 800;

    string M1Brief = "Difficulty: Easy\n\n" +
            "Alright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\n" +
            "Over and Out\n" +
            "Captain.";

    string M2Brief = "Difficulty: Medium\n\n" +
         "Well Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\n" +
         "Over and Out\n" +
         "Captain.";

    string M3Brief = "Difficulty: Hard\n\n" +
         "Great Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\n" +
         "Over and Out\n" +
         "Captain.";

    string M4Brief = "Difficulty: Extreme\n\n" +
        "Get out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\n" +
        "Over and Out\n" +
        "Captain.";

    string M5Brief = "Difficulty: Hard\n\n" +
        "Getting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\n" +
        "Over and Out\n" +
        "Captain.";

    // Use this for initialization
    void Start()
	{
		control = GameObject.Find ("CF-FPP"); 
		
		isPaused = false;
	}
	
	void OnGUI()
    {
        // Lower depth draws on top, so this menu draws above LevelComplete's -120 but under the
        // quit dialog's -1200.
        GUI.depth = -1000;
		//Stretch GUI controls to fit all resolutions
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		// Maps the 1280x800 layout to the screen; on 2560x1600 both factors are 2.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
	

		if(!end.isover && !LevelComplete.isComplete && !InExitGameGUI.isQuit)
		{
			if(!isPaused)
			{
				if(GUI.Button(pause_btnR,string.Empty,pause_btn))
				{
					isPaused=true;
					Time.timeScale = 0f;
				}
			}
			else
			{
                // Deactivated on every paused OnGUI call, so it stays off while the menu is open.
                if (control != null)
                {
                    control.SetActive(false);
                }
				// Reasserted on each call so time stays frozen for as long as the menu shows.
				Time.timeScale =0f;
				
				GUI.Box(guiBoxR,"Paused",guiBox);
				
				if(GUI.Button(resumeR,"Resume Mission",resume))
				{
                    // Resume must undo the deactivation above before time resumes, or the object
                    // would stay off.
                    if (control != null && !control.activeInHierarchy)
                    {
                        control.SetActive(true);
                    }
					Time.timeScale =1f;
					isPaused = false;
				}
                if (GUI.Button(restartR, "Start Again", restart))
                {
					// timeScale is global and persists across loads, so it is reset before
					// reloading to avoid a frozen scene.
					Time.timeScale =1f;
                    Application.LoadLevel(Application.loadedLevel);
                }

                if (GUI.Button(MainMenuR, "Exit", MainMenu))
                {
					Time.timeScale =1f;
                    Application.LoadLevel("MainMenu");
                }

                
                // The briefing is picked by scene name "1" to "5"; any other scene name shows no
                // briefing box.
                if (Application.loadedLevelName == "1")
                {
                    GUI.Box(MissionDescR, "Mission: 01 Objective\n\n" + M1Brief, MissionDesc);
                }

                if (Application.loadedLevelName == "2")
                {
                    GUI.Box(MissionDescR, "Mission: 02 Objective\n\n" + M2Brief, MissionDesc);
                }

                if (Application.loadedLevelName == "3")
                {
                    GUI.Box(MissionDescR, "Mission: 03 Objective\n\n" + M3Brief, MissionDesc);
                }

                if (Application.loadedLevelName == "4")
                {
                    GUI.Box(MissionDescR, "Mission: 04 Objective\n\n" + M4Brief, MissionDesc);
                }

                if (Application.loadedLevelName == "5")
                {
                    GUI.Box(MissionDescR, "Mission: 05 Objective\n\n" + M5Brief, MissionDesc);
                }
			}
		}
	}
}
