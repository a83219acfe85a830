// Stand-in for the Unity 4 engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Not the engine: a plain scene list that the Host runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal float destroyAt = float.MaxValue;

		public static Object Instantiate(Object original)
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			if (original is Component)
			{
				Component c = (Component)original;
				GameObject copy = c.gameObject.Copy(null);
				return copy.components[c.gameObject.components.IndexOf(c)];
			}
			// Any Object that is neither a Component nor a GameObject, such as a Texture2D from
			// Resources.Load, fails this cast with an InvalidCastException in this stub, while
			// Unity clones any Object.
			return ((GameObject)original).Copy(null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is Component ? ((Component)copy).transform : ((GameObject)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>Gone at the end of the frame once t seconds of game time have passed; the earliest request wins.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj == null)
			{
				return;
			}
			obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
			Host.pendingDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool inScene;
		internal bool kept;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when a tag is set that is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool addToScene)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			if (addToScene)
			{
				inScene = true;
				Host.scene.Add(this);
			}
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			selfActive = value;
			if (value)
			{
				AwakeAll();
			}
		}

		internal void AwakeAll()
		{
			if (!inScene || !activeInHierarchy)
			{
				return;
			}
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken)
				{
					b.awoken = true;
					Host.Call(b, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.AwakeAll();
			}
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
				{
					f.SetValue(c, new GUIStyle());
				}
			}
			components.Add(c);
			AwakeAll();
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
			{
				if (c.GetType().Name == type)
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>Calls that method, private too, on every component of this object that has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				Host.Call(c, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.scene)
			{
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, true);
			copy.tag = tag;
			copy.selfActive = selfActive;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			for (int i = 1; i < components.Count; i++)
			{
				Component c = (Component)Activator.CreateInstance(components[i].GetType(), true);
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						f.SetValue(c, f.GetValue(components[i]));
					}
				}
				if (c is Behaviour)
				{
					((Behaviour)c).enabled = ((Behaviour)components[i]).enabled;
				}
				c.gameObject = copy;
				copy.components.Add(c);
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform);
			}
			if (parent == null)
			{
				copy.AwakeAll();
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject
		{
			get { return go; }
			// The component's name is copied from its object only at this point; in Unity a
			// component's name always reads, and renames, its GameObject.
			internal set { go = value; name = value.name; }
		}

		public Transform transform { get { return go.transform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return go.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentT;
		/// <summary>
		/// Position and rotation are plain fields that do not follow the parent: moving or turning
		/// a parent leaves its children where they were, whereas in Unity a child's world position
		/// and rotation follow its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				if (parentT != null)
				{
					parentT.children.Remove(this);
				}
				parentT = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform root
		{
			get { return parentT == null ? this : parentT.root; }
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.gameObject.name == name);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.x != 0 || d.y != 0 || d.z != 0)
			{
				float yaw = (float)Math.Atan2(d.x, d.z);
				float pitch = (float)Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
				rotation = Quaternion.Euler(pitch * Mathf.Rad2Deg, yaw * Mathf.Rad2Deg, 0);
			}
		}

		public void Translate(float x, float y, float z, Space relativeTo)
		{
			Vector3 v = new Vector3(x, y, z);
			position = position + (relativeTo == Space.Self ? rotation * v : v);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public enum Space { World, Self }
}
