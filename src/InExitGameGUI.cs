/*
 * Shows a quit confirmation dialog while the static isQuit flag is set, and freezes game time for
 * as long as it is open. Yes closes the application; No clears the flag, which lets Update restore
 * normal time on the next frame.
 */
using UnityEngine;


public class InExitGameGUI : MonoBehaviour 
{
	
		public GUIStyle Quit;
		public Rect QuitR;
	
		public GUIStyle yes;
		public Rect yesR;
	
		public GUIStyle no;
		public Rect noR;

        public GUIStyle Background;
        public Rect BackgroundR;

        public GUIStyle Game01;
        public Rect Game01R;

        public GUIStyle Game02;
        public Rect Game02R;

		public static bool isQuit;
		
		private bool isMusic;
	
		private float native_width = 1280;
		private float native_height = 800;


        void Start()
        {
            isQuit = false;
            isMusic = true;
        }

        /// <summary>
        /// Writes the global Time.timeScale every frame from isQuit, so while this component runs,
        /// time is 0 with the dialog open and 1 otherwise.
        /// </summary>
        void Update()
        {
            if (isQuit)
            {
                Time.timeScale = 0f;
            }
            else
            {
                Time.timeScale = 1f;
            }
        }
		
		void OnGUI()
		{
            GUI.depth = -1200;
		    //Stretch GUI controls to fit all resolutions
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
			
			if(isQuit)
			{
                Time.timeScale = 0f;
				GUI.Box(BackgroundR,string.Empty,Background);
				GUI.Label(QuitR,"Do you really want to Quit the game?",Quit);
				
				if(GUI.Button(yesR,"Yes",yes))
				{
					Application.Quit();
				}
				
				if(GUI.Button(noR,"No",no))
				{
					isQuit=false;
				}
			}
		}
		
}
