// Stand-in for the touch-input kit: a controller holding sticks and zones by index. The host, as
// the touch screen, sets a stick's vector and presses or releases a zone; the queries answer from
// that and from the engine's frame clock.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum TouchCoordSys { SCREEN_PX }

public class TouchController : MonoBehaviour
{
	private readonly List<TouchStick> sticks = new List<TouchStick>();
	private readonly List<TouchZone> zones = new List<TouchZone>();

	public TouchStick GetStick(int index)
	{
		while (sticks.Count <= index)
		{
			sticks.Add(new TouchStick());
		}
		return sticks[index];
	}

	public TouchZone GetZone(int index)
	{
		while (zones.Count <= index)
		{
			zones.Add(new TouchZone());
		}
		return zones[index];
	}
}

public class TouchStick
{
	public enum StickDir { NEUTRAL, U, UR, R, DR, D, DL, L, UL }

	private Vector2 vec;

	/// <summary>Host side: the stick's offset, each axis -1 to 1; zero when released.</summary>
	public void Set(Vector2 value)
	{
		vec = value;
	}

	public bool Pressed()
	{
		return vec.x != 0 || vec.y != 0;
	}

	public Vector2 GetVec()
	{
		return vec;
	}

	public float GetTilt()
	{
		return Math.Min(1f, (float)Math.Sqrt(vec.x * vec.x + vec.y * vec.y));
	}

	/// <summary>Degrees clockwise from up, 0 to 360.</summary>
	public float GetAngle()
	{
		float a = (float)(Math.Atan2(vec.x, vec.y) * 180 / Math.PI);
		return a < 0 ? a + 360 : a;
	}

	/// <summary>NEUTRAL under half tilt; else one of eight directions, or of four (U, R, D, L) when not eightWay.</summary>
	public StickDir GetDigitalDir(bool eightWay)
	{
		if (GetTilt() < 0.5f)
		{
			return StickDir.NEUTRAL;
		}
		if (eightWay)
		{
			return (StickDir)(1 + (int)Math.Round(GetAngle() / 45) % 8);
		}
		return (StickDir)(1 + 2 * ((int)Math.Round(GetAngle() / 90) % 4));
	}

	/// <summary>The stick on the ground plane (x, 0, y), turned yaw degrees about up; unit length when normalize.</summary>
	public Vector3 GetVec3d(bool normalize, float yaw)
	{
		double r = yaw * Math.PI / 180;
		float x = (float)(vec.x * Math.Cos(r) + vec.y * Math.Sin(r));
		float z = (float)(-vec.x * Math.Sin(r) + vec.y * Math.Cos(r));
		float len = (float)Math.Sqrt(x * x + z * z);
		return normalize && len > 0 ? new Vector3(x / len, 0, z / len) : new Vector3(x, 0, z);
	}
}

public class TouchZone
{
	private const float TapTime = 0.3f, TapMove = 20f, DoubleTapGap = 0.5f;

	private bool pressed;
	private Vector2 startPos, pos, tapPos;
	private float startTime, lastTapTime = float.MinValue;
	private int pressFrame = -1, tapFrame = -1, doubleTapFrame = -1;

	/// <summary>Host side: a finger down on the zone, or moved to pos.</summary>
	public void Touch(Vector2 at)
	{
		if (!pressed)
		{
			pressed = true;
			startPos = at;
			startTime = Time.time;
			pressFrame = Time.frameCount + 1;
		}
		pos = at;
	}

	/// <summary>Host side: the finger lifted; a short touch that hardly moved is a tap.</summary>
	public void Release()
	{
		if (pressed && Time.time - startTime <= TapTime && Distance(pos, startPos) < TapMove)
		{
			tapFrame = Time.frameCount + 1;
			tapPos = pos;
			if (Time.time - lastTapTime <= DoubleTapGap)
			{
				doubleTapFrame = tapFrame;
			}
			lastTapTime = Time.time;
		}
		pressed = false;
	}

	private static float Distance(Vector2 a, Vector2 b)
	{
		return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	}

	public bool UniPressed()
	{
		return pressed;
	}

	public bool JustUniPressed()
	{
		return pressed && pressFrame == Time.frameCount;
	}

	public bool JustTapped()
	{
		return tapFrame == Time.frameCount;
	}

	public bool JustDoubleTapped()
	{
		return doubleTapFrame == Time.frameCount;
	}

	public float GetMultiTouchDuration()
	{
		return pressed ? Time.time - startTime : 0f;
	}

	public Vector2 GetMultiPos()
	{
		return pos;
	}

	/// <summary>How far the finger moved since it went down; as a fraction of the screen when normalized.</summary>
	public Vector2 GetMultiDragDelta(bool normalized = false)
	{
		Vector2 d = new Vector2(pos.x - startPos.x, pos.y - startPos.y);
		return normalized ? new Vector2(d.x / Screen.width, d.y / Screen.height) : d;
	}

	public Vector2 GetUniStartPos(TouchCoordSys cs)
	{
		return startPos;
	}

	public Vector2 GetTapPos()
	{
		return tapPos;
	}
}
