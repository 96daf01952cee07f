using UnityEngine;
using Xunit;

/// <summary>The splash scenes and the main menu's Mission button (jobs 1 and 2).</summary>
public class StartTests
{
	[Theory]
	[InlineData("splash", 2)]
	[InlineData("loader", 3)]
	public void SplashCoversTheScreenThenLoadsMissionOne(string scene, int seconds)
	{
		Game.NewRun();
		Scenes.Open(scene);
		// Start runs in the first frame; the load comes the given seconds after it.
		Engine.Step(seconds * 50);
		Assert.Equal("(0, 0, 1280, 720)", Game.Drawn("splash").Rect.ToString());
		Assert.Equal(0, Game.Logged("load level 1"));
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MissionButtonLoadsMissionOneOnlyWhenClickedInside()
	{
		Game.Open(0);
		var mission = Game.Drawn("Mission").Rect;
		Engine.Click(mission.x - 5, mission.y + 5);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Click(mission.x + 5, mission.y + 5);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Game.Find("Player Tank"));
	}
}
