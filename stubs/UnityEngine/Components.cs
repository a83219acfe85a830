// Stand-in for Unity 4's built-in components and assets that the scripts touch. They only hold
// state, which the host and tests read back; nothing is rendered, played or simulated.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying;
		public int oneShots;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots++;
		}
	}

	/// <summary>
	/// Play stops every other clip, which starts again from its first frame when next asked for;
	/// CrossFade blends and stops none. running holds the names of the clips not stopped, between
	/// bars; starts counts the clips begun from their first frame.
	/// </summary>
	public class Animation : Behaviour
	{
		private string playing;
		private string running = "|";
		public int starts;

		public void CrossFade(string animation)
		{
			Begin(animation);
		}

		public bool Play(string animation)
		{
			running = running.Contains("|" + animation + "|") ? "|" + animation + "|" : "|";
			Begin(animation);
			return true;
		}

		private void Begin(string animation)
		{
			if (!running.Contains("|" + animation + "|"))
			{
				running += animation + "|";
				starts++;
			}
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		/// <summary>A unit mass pushed for one step: the force adds to velocity, its lever arm to the spin.</summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			velocity = velocity + force;
			angularVelocity = angularVelocity + Vector3.Cross(position - transform.position, force);
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		/// <summary>The enabled camera whose object is tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.scene)
				{
					Camera c = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && go.activeInHierarchy && c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}
	}
}
