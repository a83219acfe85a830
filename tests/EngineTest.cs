using System;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The scripts share static state (time scale, prefs, their static flags): no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and clean static flags of the scripts, and ends with no
/// exception thrown inside a script.
/// </summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		Host.Reset();
		foreach (Type t in typeof(score).Assembly.GetTypes().Where(t => t.Namespace == null))
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.IsLiteral && !f.IsInitOnly)
				{
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				}
			}
		}
		BannerView.Made.Clear();
		InterstitialAd.Made.Clear();
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	protected static T With<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component
	{
		return Scenes.Obj(name, x, y, z).AddComponent<T>();
	}

	/// <summary>AddComponent for a script known only by its type.</summary>
	protected static Component Add(GameObject go, Type script)
	{
		return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(go, null);
	}

	/// <summary>That component of the active object of that name.</summary>
	protected static T The<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>Clicks the middle of a rect laid out for 1280x800, the screen's own size here.</summary>
	protected static void ClickAt(Rect r)
	{
		Host.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static void ClickAndRun(Rect r)
	{
		ClickAt(r);
		Host.Frame();
	}

	protected static bool Drew(string text)
	{
		return Host.Drawing.Any(d => d.text == text);
	}

	/// <summary>How many objects of that name are in the scene.</summary>
	protected static int Count(string name)
	{
		return Host.Objects.Count(o => o.name == name);
	}
}
