// The engine-side entry points of the Unity stand-in: what Unity, the host program, does for the
// scripts. The host's part (example/ or a test) gives the build list and a builder per level,
// runs frames, clicks, presses keys and reads back what the GUI drew.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static readonly List<string> openedUrls = new List<string>();
		internal static string[] levels = new string[0];
		internal static int quitRequests;
		internal static Vector2? click;
		private static Vector2? nextClick;
		private static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Exceptions thrown by the scripts, logged and passed over as Unity does.</summary>
		public static readonly List<string> Errors = new List<string>();

		/// <summary>What the last frame's GUI drew, in call order.</summary>
		public static IList<Drawn> Drawing { get { return drawn; } }
		/// <summary>The objects of the loaded scene, and those kept across loads.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return scene; } }
		public static IList<string> OpenedUrls { get { return openedUrls; } }
		public static int QuitRequests { get { return quitRequests; } }

		/// <summary>A clean engine: no scene, no prefs, time scale 1, an empty build list.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene)
			{
				go.inScene = false;
			}
			scene.Clear();
			pendingDestroy.Clear();
			drawn.Clear();
			openedUrls.Clear();
			Errors.Clear();
			builders.Clear();
			levels = new string[0];
			quitRequests = 0;
			click = nextClick = null;
			nextKeys.Clear();
			Input.down.Clear();
			Time.timeScale = 1f;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.frameCount = 0;
			Application.level = 0;
			Application.levelName = "";
			Application.requested = null;
			PlayerPrefs.DeleteAll();
			Resources.assets.Clear();
			Screen.width = 1280;
			Screen.height = 800;
		}

		/// <summary>The level names in build order, and the builder that makes each level's scene.</summary>
		public static void BuildList(params string[] names)
		{
			levels = names;
		}

		public static void Builder(string level, Action build)
		{
			builders[level] = build;
		}

		/// <summary>Loads a level at once, as when the game starts on it.</summary>
		public static void Load(string level)
		{
			Application.requested = level;
			LoadRequested();
		}

		/// <summary>An object outside the scene, such as a prefab or an asset.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, false);
		}

		public static void PutAsset(string path, Object asset)
		{
			Resources.assets[path] = asset;
		}

		/// <summary>A touch or mouse click at a screen pixel, seen by the next frame's GUI.</summary>
		public static void Click(float x, float y)
		{
			nextClick = new Vector2(x, y);
		}

		public static void Press(KeyCode key)
		{
			nextKeys.Add(key);
		}

		/// <summary>Runs frames until that much real time has passed.</summary>
		public static void Run(float seconds, float frame = 1 / 60f)
		{
			for (float t = 0; t < seconds - frame / 2; t += frame)
			{
				Frame(frame);
			}
		}

		/// <summary>One frame: Start where due, Update, OnGUI once, the Destroys due, then a requested level.</summary>
		public static void Frame(float seconds = 1 / 60f)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.frameCount++;
			Time.time += Time.deltaTime;
			click = nextClick;
			nextClick = null;
			Input.down.UnionWith(nextKeys);
			nextKeys.Clear();
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
					{
						live.Add((MonoBehaviour)c);
					}
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && b.started)
				{
					Call(b, "Update");
				}
			}
			drawn.Clear();
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && b.started)
				{
					GUI.matrix = Matrix4x4.identity;
					GUI.depth = 0;
					Call(b, "OnGUI");
				}
			}
			click = null;
			Input.down.Clear();
			foreach (Object obj in pendingDestroy.ToArray())
			{
				if (obj.destroyAt <= Time.time)
				{
					pendingDestroy.Remove(obj);
					Remove(obj);
				}
			}
			LoadRequested();
		}

		private static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.inScene && b.gameObject.activeInHierarchy && b.gameObject.components.Contains(b);
		}

		private static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				return;
			}
			go.inScene = false;
			scene.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				Remove(child.gameObject);
			}
		}

		private static void LoadRequested()
		{
			string name = Application.requested;
			Application.requested = null;
			if (name == null)
			{
				return;
			}
			int index = Array.IndexOf(levels, name);
			if (index < 0)
			{
				Errors.Add("Level '" + name + "' couldn't be loaded because it is not in the build list");
				return;
			}
			foreach (GameObject go in scene.ToArray())
			{
				if (!go.transform.root.gameObject.kept)
				{
					Remove(go);
				}
			}
			pendingDestroy.RemoveAll(o => o is GameObject ? !((GameObject)o).inScene : !((Component)o).gameObject.inScene);
			Application.level = index;
			Application.levelName = name;
			Action build;
			if (builders.TryGetValue(name, out build))
			{
				build();
			}
		}

		/// <summary>Calls a method, private too, by name on a component, with the argument if it takes one.</summary>
		internal static void Call(Component c, string method, object arg = null)
		{
			string key = c.GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
				{
					m = t.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				}
				methods[key] = m;
			}
			if (m == null)
			{
				return;
			}
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
			}
			catch (TargetInvocationException e)
			{
				string error = c.GetType().Name + "." + method + ": " + e.InnerException;
				Errors.Add(error);
				Console.WriteLine(error);
			}
		}
	}
}
