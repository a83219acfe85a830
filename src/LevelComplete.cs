/*
 * Runs the end-of-mission screen once the static isComplete flag is set: it freezes time, unlocks
 * the next mission in PlayerPrefs, shows the next mission's briefing and image, awards experience
 * and offers restart, exit or next-mission buttons. Start resets the per-scene state, Update
 * writes the unlock keys, and OnGUI draws the screen and performs the one-time actions guarded by
 * load and tog. Missions are told apart by scene name "1" to "5" for text and unlock keys, and by
 * build index for the Next button.
 */
using UnityEngine;


public class LevelComplete : MonoBehaviour 
{
	public GUIStyle backGround;
	public Rect backGroundR;

    public GUIStyle BriefLabel;
    public Rect BriefLabelR;

    public GUIStyle MissImage;
    public Rect MissImageR;

	public GUIStyle restart;
	public Rect restartR;
	
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	
	public GUIStyle Next;
	public Rect NextR;

    public GUIStyle LevelScoreLab;
    public Rect LevelScoreLabR;

    public GUIStyle TotalScore;
    public Rect TotalScoreR;

    private int LScore;
    private int totalExperience;
    /// <summary>
    /// Stays 1 until the interstitial has been requested, then becomes 2, so the ad loads once per
    /// scene load rather than on every OnGUI call.
    /// </summary>
    int load;
	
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

    

	public static bool isComplete = false;
	
	/// <summary>
	/// Becomes true after GainExperience runs, so the mission's experience is added to the saved
	/// total only once, even though OnGUI runs several times per frame.
	/// </summary>
	private bool tog;


    // Use this for initialization
    void Start()
    {
        tog = false;
        totalExperience = PlayerPrefs.GetInt("TotalExperience");

        // The scene named "5" awards 2000 experience; every other scene awards 1000.
        if (Application.loadedLevelName == "5")
        {
            LScore = 2000;
        }
        else
        { LScore = 1000; }

        // Static flags survive scene loads, so the flag is reset here to keep a restarted scene
        // from opening already complete.
        isComplete = false;
        load = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame while complete, so each unlock key is rewritten repeatedly; scene "1"
        // unlocks Mission02, "2" unlocks Mission03 and so on, and scene "5" unlocks nothing.
        if (isComplete)
        {
            Time.timeScale = 0f;

            if (Application.loadedLevelName == "1")
            {
                PlayerPrefs.SetInt("Mission02", 1);
            }

            if (Application.loadedLevelName == "2")
            {
                PlayerPrefs.SetInt("Mission03", 1);
            }

            if (Application.loadedLevelName == "3")
            {
                PlayerPrefs.SetInt("Mission04", 1);
            }

            if (Application.loadedLevelName == "4")
            {
                PlayerPrefs.SetInt("Mission05", 1);
            }

        }
    }

    void OnGUI()
    {
        GUI.depth = -120;
        //Stretch GUI controls to fit all resolutions
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        // Scales a layout authored at 1280x800 to the screen; on 1920x1080, rx = 1.5 and ry =
        // 1.35, so every Rect stretches non-uniformly.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (isComplete)
        {
            if (load == 1)
            {
                load = 2;
                AdmobAdds.Load_Interstitial();
            }

            // The title is built from the scene name, so scene "3" reads "Mission: 03 Completed".
            GUI.Box(backGroundR, "Mission: 0" + Application.loadedLevelName + " Completed", backGround);

            if (Application.loadedLevelName == "1")
            {
                // Scene "1" previews mission 2: the image is loaded from a Resources texture of
                // that name and set for both the normal and pressed states before drawing.
                MissImage.normal.background = (Texture2D)Resources.Load("Mission02", typeof(Texture2D));
                MissImage.active.background = (Texture2D)Resources.Load("Mission02", typeof(Texture2D));

                GUI.Box(MissImageR, "Next Mission: 02", MissImage);

                GUI.Label(BriefLabelR, M2Brief, BriefLabel);
            }

            if (Application.loadedLevelName == "2")
            {
                MissImage.normal.background = (Texture2D)Resources.Load("Mission03", typeof(Texture2D));
                MissImage.active.background = (Texture2D)Resources.Load("Mission03", typeof(Texture2D));

                GUI.Box(MissImageR, "Next Mission: 03", MissImage);

                GUI.Label(BriefLabelR, M3Brief, BriefLabel);
            }

            if (Application.loadedLevelName == "3")
            {
                MissImage.normal.background = (Texture2D)Resources.Load("Mission04", typeof(Texture2D));
                MissImage.active.background = (Texture2D)Resources.Load("Mission04", typeof(Texture2D));

                GUI.Box(MissImageR, "Next Mission: 04", MissImage);

                GUI.Label(BriefLabelR, M4Brief, BriefLabel);
            }

            if (Application.loadedLevelName == "4")
            {
                MissImage.normal.background = (Texture2D)Resources.Load("Mission05", typeof(Texture2D));
                MissImage.active.background = (Texture2D)Resources.Load("Mission05", typeof(Texture2D));

                GUI.Box(MissImageR, "Next Mission: 05", MissImage);

                GUI.Label(BriefLabelR, M5Brief, BriefLabel);
            }

            // The final scene has no next mission, so only a closing message is shown.
            if (Application.loadedLevelName == "5")
            {
                GUI.Label(BriefLabelR, "Congratulations: You've proven your worth. I'll make sure you get what you deserve.\n\n" +
                                       "Over and Out\n" +
                                       "Captain.", BriefLabel);
            }

			// Each button restores timeScale to 1 before loading, because timeScale is global and
			// would otherwise keep the next scene frozen.
			Time.timeScale = 0f;
        	if(GUI.Button(restartR,"Start Again",restart))
			{
				Time.timeScale = 1f;
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(MainMenuR,"Exit",MainMenu))
			{
				Time.timeScale = 1f;
				Application.LoadLevel("MainMenu");
			}

            if (Application.loadedLevel != 5)
            {
                if (GUI.Button(NextR, "Start Mission", Next))
                {
                    Time.timeScale = 1f;
                    // Raises the saved unlock level only when this build index is at or above it;
                    // e.g. at index 2 with LevelUnlocked 2 it stores 3, while replaying index 1
                    // leaves the value unchanged.
                    if (Application.loadedLevel >= PlayerPrefs.GetInt("LevelUnlocked"))
                    {
                        PlayerPrefs.SetInt("LevelUnlocked", Application.loadedLevel + 1);
                        Application.LoadLevel("MainMenu");
                    }
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
            }

            GUI.Label(LevelScoreLabR, "Mission Stats\n\n" + "Experience:  " + LScore, LevelScoreLab);

            if (tog == false)
            {
                GainExperience(LScore);
                tog = true;
            }

            GUI.Label(TotalScoreR, "Total Experience:  " + PlayerPrefs.GetInt("TotalExperience"), TotalScore);
          
        }


    }
	
	void GainExperience(int Exp)
	{
        // Re-reads the saved total rather than using the value from Start, then adds Exp and
        // saves; a stored 3000 plus 1000 becomes 4000.
        totalExperience = PlayerPrefs.GetInt("TotalExperience");
        totalExperience = totalExperience + Exp;
        PlayerPrefs.SetInt("TotalExperience", totalExperience);
	}
}
