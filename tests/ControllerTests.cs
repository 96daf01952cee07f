/*
 * Checks the mission controller through play: pausing freezes time and shows an ad, and the pause
 * buttons resume, restart or leave. Winning shows the kill counts and saves the XP total. Each
 * scene needs its own exact counts to finish, and the total is saved only once.
 */
using UnityEngine;
using Xunit;

/// <summary>The mission controller: pause menu, completion and XP (GameControllerScript; job 17).</summary>
public class ControllerTests
{
	[Fact]
	public void PauseStopsTheGameWithAnAdAndItsButtonsResumeRestartAndLeave()
	{
		Game.Open(1);
		var tank = Game.Find("Enemy Tank 1").transform;
		// One Z press fires the cannon, so the rocket count drops from 40 to 39 before the pause.
		Engine.HoldKey(KeyCode.Z, 1);
		Game.Click(Game.Button("pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Game.Logged("ad: section"));
		Assert.Null(Game.Drawn("health"));
		Vector3 paused = tank.position;
		Game.Seconds(1);
		// With the time scale at 0 the enemy tank does not move during a second of frames.
		Assert.Equal(paused, tank.position);

		Game.Click(Game.Button("resume"));
		Game.Seconds(1);
		Assert.NotEqual(paused, tank.position);
		Assert.Equal(39, GameControllerScript.cannonRocket);

		Game.Click(Game.Button("pause"));
		Game.Click(Game.Button("restart"));
		// Restart reloads level 1 and puts back the time scale, the 40 rockets and the tank's
		// start position.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(40, GameControllerScript.cannonRocket);
		Assert.Equal(new Vector3(-15, 0, 35), Game.Find("Enemy Tank 1").transform.position);

		Game.Click(Game.Button("pause"));
		Game.Click(Game.Button("main menu"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WinningMissionTwoShowsTheCountsAndSavesTheXpTotalOnceAndRestartResets()
	{
		Game.NewRun();
		// The setting is written before the load, so the scene starts with 100 saved XP.
		PlayerPrefs.SetInt("XPPoint", 100);
		Game.Load(2);
		Game.WinMissionTwo();
		Game.Seconds(1);
		Assert.NotNull(Game.Drawn("Mission Completed "));
		Assert.Equal("4", Game.Row("Enemy Tanks"));
		Assert.Equal("6", Game.Row("Machine Guns"));
		// 4 tanks at 5 XP and 6 machine guns at 3 XP, added to the 100 saved before.
		Assert.Equal("138", Game.LabelAt(0.43f, 0.45f));
		Assert.Equal(138, PlayerPrefs.GetInt("XPPoint"));
		Assert.Null(Game.Button("pause"));

		Game.Click(Game.Button("restart"));
		Assert.Equal(2, Application.loadedLevel);
		// Asserting that the sum is 0 checks the three counters together after the reload.
		Assert.Equal(0, GameControllerScript.tankDestroyedCount + GameControllerScript.machineGunDestroyedCount + GameControllerScript.xpPoint);
		Assert.False(GameControllerScript.gameOver);
		Assert.NotNull(Game.Button("pause"));
		// The restart does not save again, so the total stays 138.
		Assert.Equal(138, PlayerPrefs.GetInt("XPPoint"));
	}

	[Fact]
	public void CompletionNeedsTheExactCountsOfItsSceneAndSavesXpOncePerLoad()
	{
		Game.Open(2);
		GameControllerScript.xpPoint = 7;
		// Each tuple is level, guns, tanks and expected win. Level 2 wins only at 6 guns and 4
		// tanks, level 4 only at 7 and 20, and level 3 at 2 and 9; one count off either way fails.
		foreach (var (level, guns, tanks, won) in new[] { (2, 6, 5, false), (2, 5, 4, false), (2, 6, 4, true), (3, 6, 4, false), (3, 7, 20, false), (4, 7, 20, true), (4, 7, 19, false), (3, 2, 9, true), (3, 2, 8, false) })
		{
			// The level is set directly, without a load, so the same controller is judged against
			// each scene's counts.
			Application.loadedLevel = level;
			GameControllerScript.machineGunDestroyedCount = guns;
			GameControllerScript.tankDestroyedCount = tanks;
			Engine.Step();
			Assert.Equal(won, Game.Drawn("Mission Completed ") != null);
		}
		// Prefs start empty, so the first win saves 0 + 7 = 7. Had the later wins saved again, the
		// total would be 14 or more.
		Assert.Equal(7, PlayerPrefs.GetInt("XPPoint"));
	}
}
