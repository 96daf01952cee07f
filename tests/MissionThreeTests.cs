/*
 * Checks mission three after a won mission two: the load resets health and rockets, pausing
 * freezes its tank, and one destroyed tank wins it.
 */
using UnityEngine;
using Xunit;

/// <summary>Mission three under GameControllerScript1, sharing GameControllerScript's state (job 18).</summary>
public class MissionThreeTests
{
	[Fact]
	public void MissionThreeAfterAWonMissionTwoStartsAfreshPausesAndIsWonByOneTank()
	{
		Game.Open(2);
		Game.WinMissionTwo();
		// Next mission loads level 3, shows one ad and refills health to 50 and rockets to 40.
		Game.Click(Game.Button("next mission"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, Game.Logged("ad: section"));
		Assert.Equal(50, GameControllerScript.maxHealth);
		Assert.Equal(40, GameControllerScript.cannonRocket);
		Assert.NotNull(Game.Drawn("health"));
		Assert.NotNull(Game.Drawn("fuel"));

		Game.Click(Game.Button("pause"));
		var tank = Game.Find("Enemy Tank").transform;
		Vector3 paused = tank.position;
		Game.Seconds(1);
		Assert.Equal(paused, tank.position);
		Assert.Null(Game.Drawn("health"));
		Game.Click(Game.Button("resume"));

		Game.FireAt("Enemy Tank");
		Game.Seconds(1);
		Assert.NotNull(Game.Drawn("Mission Completed "));
		Assert.Equal("1", Game.Row("Enemy Tanks"));
		// Mission two's 4 tanks and 6 machine guns gave 38 XP; this tank 5 more.
		Assert.Equal("43", Game.LabelAt(0.43f, 0.45f));
		// The saved total matches the 43 on the panel.
		Assert.Equal(43, PlayerPrefs.GetInt("XPPoint"));
	}
}
