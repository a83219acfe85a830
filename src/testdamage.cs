/*
 * Polls a TouchController every frame for one stick and five touch zones, chosen by the index
 * constants. It queries each control's position, drag, tilt or tap data only while that control is
 * pressed, first pressed or tapped.
 */
using UnityEngine;

public class testdamage : MonoBehaviour {

	/// <summary>
	/// Stick and zone indices are separate sequences, so stick 0 and zone 0 are different controls.
	/// </summary>
	public const int STICK_WALK = 0;
	
	public const int ZONE_FIRE = 0;
	public const int ZONE_RELOAD = 1;
	public const int ZONE_WEAPONCHANGE = 2;
	public const int ZONE_AIM = 3;
	public const int ZONE_PAUSE = 4;
	
	public TouchController  ctrl;

	void Update () {
		// Without an assigned controller, the whole poll is skipped.
		if (ctrl != null) {
			TouchStick stick = ctrl.GetStick (STICK_WALK);

			TouchZone zone0 = ctrl.GetZone (ZONE_FIRE);
			TouchZone zone1 = ctrl.GetZone (ZONE_RELOAD);
			TouchZone zone2 = ctrl.GetZone (ZONE_WEAPONCHANGE);
			TouchZone zone3 = ctrl.GetZone (ZONE_AIM);
			TouchZone zone4 = ctrl.GetZone (ZONE_PAUSE);
	
			if (stick.Pressed ()) {
			    Vector2 dir = stick.GetVec ();
			    float tilt = stick.GetTilt ();
			    float angle = stick.GetAngle ();
			    TouchStick.StickDir digDir = stick.GetDigitalDir (true);
			    Vector3 move3d = stick.GetVec3d (false, 0f);
			}

			// Fire and aim are read on every frame they are held, while reload, weapon change and
			// pause react only on the frame a press begins.
			if (zone0.UniPressed ()) {
			    float startTime = zone0.GetMultiTouchDuration ();
			    Vector2 pos = zone0.GetMultiPos ();
			    Vector2 delta = zone0.GetMultiDragDelta ();
			    Vector2 normDelta = zone0.GetMultiDragDelta (true);
			}

			if (zone1.JustUniPressed ()) {
			    Vector2 startPos = zone1.GetUniStartPos (TouchCoordSys.SCREEN_PX);
			}
		
			// Reload checks both the start of a press and a tap in the same frame, and both can be
			// true at once.
			if (zone1.JustTapped ()) {
			    Vector2 tapPos = zone1.GetTapPos ();
			}

			if (zone2.JustUniPressed ()) {
			    Vector2 startPos = zone2.GetUniStartPos (TouchCoordSys.SCREEN_PX);
			}

			if (zone3.UniPressed ()) {
			    float startTime = zone3.GetMultiTouchDuration ();
			    Vector2 pos = zone3.GetMultiPos ();
			    Vector2 delta = zone3.GetMultiDragDelta ();
			    Vector2 normDelta = zone3.GetMultiDragDelta (true);
			}
			
			// Aim responds to holding and to a double tap, checked independently in the same
			// frame.
			if (zone3.JustDoubleTapped ()) {
			    Vector2 tapPos = zone3.GetTapPos ();
			}

			if (zone4.JustUniPressed ()) {
			    Vector2 startPos = zone4.GetUniStartPos (TouchCoordSys.SCREEN_PX);
			}
		}	
	}
}
