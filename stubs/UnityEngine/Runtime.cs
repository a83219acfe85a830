// Stand-in for Unity 4's static services (Time, Application, PlayerPrefs, Screen, Input, Resources,
// Debug): they keep their state in memory and the Host drives them frame by frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static float time;
		internal static int frameCount;

		/// <summary>
		/// The frame's seconds times timeScale as it stood when the frame began, so 0 while paused;
		/// a change of timeScale takes effect from the next frame.
		/// </summary>
		public static float deltaTime { get; internal set; }

		/// <summary>Keeps its value across level loads, as in Unity.</summary>
		public static float timeScale = 1f;
	}

	public static class Application
	{
		internal static int level;
		internal static string levelName = "";
		internal static string requested;

		public static int loadedLevel { get { return level; } }
		public static string loadedLevelName { get { return levelName; } }

		/// <summary>Takes effect at the end of the frame; a later request in the same frame wins.</summary>
		public static void LoadLevel(string name)
		{
			requested = name;
		}

		public static void LoadLevel(int index)
		{
			requested = Host.levels[index];
		}

		public static void Quit()
		{
			Host.quitRequests++;
		}

		public static void OpenURL(string url)
		{
			Host.openedUrls.Add(url);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>The same asset for a path every time: the one the host put there, else a blank placeholder.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset;
			if (!assets.TryGetValue(path, out asset))
			{
				string last = path.Substring(path.LastIndexOf('/') + 1);
				asset = systemTypeInstance == typeof(Texture2D) ? (Object)new Texture2D() : new GameObject(last, false);
				asset.name = last;
				assets[path] = asset;
			}
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
