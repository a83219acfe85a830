using UnityEngine;
using Xunit;

/// <summary>Jobs 1 and 2: the main menu and the mission selection.</summary>
public class MenuTests : EngineTest
{
	public MenuTests()
	{
		Scenes.Register();
	}

	[Fact]
	public void PlayOnTheMainMenuLoadsMissionSelection()
	{
		Host.Load("mainmenu");
		Host.Frame();
		ClickAndRun(GameObject.Find("menu").GetComponent<mainmenu>().play);
		Assert.Equal("levelselection", Application.loadedLevelName);
	}
}
