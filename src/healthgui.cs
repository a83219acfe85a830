/*
 * Draws the health HUD: a labelled background, a logo, and a bar whose width healthcontrol
 * overwrites with the current health. Every rect is laid out for 1280x800 and scaled to the screen
 * through GUI.matrix.
 */
using UnityEngine;

public class healthgui : MonoBehaviour
{
	public GUIStyle healthBGtext;
	public Rect healthBGR;
	public GUIStyle logo1BG;
	public Rect logo1BGR;
	public GUIStyle logoBG;
	/// <summary>
	/// Bar rect whose width is set from outside every frame. For example, 260 health gives a bar
	/// 260 units wide before scaling.
	/// </summary>
	public Rect logoBGR;
	private float height = 800;
	private float width = 1280;
	public bool ischecked;
	// Use this for initialization
	void Start () 
	{
		ischecked = false;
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
		
		
		GUI.Box(healthBGR,"Health",healthBGtext);
		
		GUI.Box(logo1BGR,string.Empty,logo1BG);
		
		GUI.Box(logoBGR,string.Empty,logoBG);
		
	}
}
