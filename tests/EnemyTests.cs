/*
 * Checks enemy tanks and machine guns. Tanks turn toward the player and drive up, then stop and
 * fire within a distance band, and the next tank wakes when one dies. Each shell costs four
 * health, and health reaching 0 ends the mission. Machine guns act only within 25 units.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Enemy tanks, their shells and the enemy machine guns (EnemyScript, TargetEnemyTank, TankSequencer,
/// EnemyBulletCollision, HealthBarScript, MachineGunScript, MachineGunBulletCollision; jobs 5, 12 to 14).
/// </summary>
public class EnemyTests
{
	[Fact]
	public void EnemyTankTurnsToThePlayerDrivesUpStopsAndFiresEveryTwoSecondsAndTheNextTankFollowsIt()
	{
		Game.Open(1);
		var tank = Game.Find("Enemy Tank 1").transform;
		Game.Place(new Vector3(-30, 0, 10), Vector3.forward);
		Vector3 player = Game.Find("Player Tank").transform.position;
		Game.Seconds(1);
		// A dot product above 0.99 means the tank faces the player almost exactly.
		Assert.True(Vector3.Dot(tank.forward, (player - tank.position).normalized) > 0.99f);
		Game.Seconds(4);
		Assert.InRange(Vector3.Distance(tank.position, player), 19.5f, 20);
		// It stopped 2.6 s in and fired then and 2 s later: each shell hit the player.
		Assert.Equal(2, Game.Logged("sound tank shot"));
		// Two shells at 4 health each: 50 - 8 = 42.
		Assert.Equal(42, GameControllerScript.maxHealth);

		Assert.False(Game.Find("Enemy Tank 2").activeInHierarchy);
		Game.FireAt("Enemy Tank 1");
		Game.Seconds(1);
		Assert.True(Game.Find("Enemy Tank 2").activeInHierarchy);
	}

	[Fact]
	public void EnemyTanksStopOnlyWhileTheTruncatedDistanceIsFrom6To19()
	{
		Game.Open(1);
		var tank = Game.Find("Enemy Tank 1").transform;
		// Truncated distances: 20.5 gives 20, so the tank moves; 19.9 and 6.1 give 19 and 6, so it
		// stops; 5.9 gives 5, so it moves.
		foreach (var (distance, stops) in new[] { (20.5f, false), (19.9f, true), (6.1f, true), (5.9f, false) })
		{
			Game.Place(tank.position + tank.forward * distance, tank.forward);
			Engine.Step();
			Vector3 before = tank.position;
			Engine.Step();
			// The tank stopped only if two consecutive frames leave it in the same place.
			Assert.Equal(stops, before.Equals(tank.position));
		}
	}

	/// <summary>
	/// The same rule is checked in level 1 and in the mission three scene, where the tank has a
	/// different name.
	/// </summary>
	[Theory]
	[InlineData(1, "Enemy Tank 1")]
	[InlineData(3, "Enemy Tank")]
	public void AnEnemyTankStopsFiringWhenThePlayerLeavesItsStopBand(int level, string name)
	{
		Game.Open(level);
		var tank = Game.Find(name).transform;
		Game.Place(tank.position + tank.forward * 10, tank.forward);
		Game.Seconds(1);
		Assert.Equal(1, Game.Logged("sound tank shot"));
		// Far out of the band: the tank chases without firing.
		Game.Place(tank.position + tank.forward * 60, tank.forward);
		Game.Seconds(4);
		Assert.Equal(1, Game.Logged("sound tank shot"));
	}

	[Fact]
	public void EachEnemyShellCostsFourHealthWhichTheBarShowsAndTheLastDestroysThePlayer()
	{
		Game.Open(1);
		float fullBar = Game.Drawn("health").Rect.width;
		// In tank 1's range and out of the machine gun's: its first shell, aimed at the player before
		// the tank has turned, hits.
		Game.Place(new Vector3(-15, 0, 20), Vector3.forward);
		Game.Seconds(0.5f);
		// One shell: 50 - 4 = 46 health.
		Assert.Equal(46, GameControllerScript.maxHealth);
		Assert.Equal(1, Game.Count("Small Explosion(Clone)"));
		Assert.Equal(fullBar * 0.46f, Game.Drawn("health").Rect.width, 1);
		// The fill is drawn after its frame, so it shows on top.
		Assert.True(Engine.Draws.IndexOf(Game.Drawn("health")) > Engine.Draws.IndexOf(Game.Drawn("health frame")));

		// At 4 health the next shell, about two seconds on, takes the player to 0.
		GameControllerScript.maxHealth = 4;
		Game.Seconds(2);
		Assert.True(EnemyBulletCollision.isPlayerDestroyed);
		Assert.Null(Game.Find("Player Tank"));
		Assert.NotNull(Game.Drawn("Mission Failed "));
		Assert.Null(Game.Drawn("health"));
		Assert.Equal(1, Game.Logged("ad: section"));
	}

	[Fact]
	public void MachineGunTurnsAndFiresWithin25UnitsAndEveryFourteenthBulletCostsTwoHealth()
	{
		Game.Open(1);
		var gun = Game.Find("Machine Gun").transform;
		Quaternion facing = gun.rotation;
		// 25.5 units away is outside the range, so the gun keeps its rotation and fires nothing.
		Game.Place(gun.position + new Vector3(0, 0, -25.5f), Vector3.forward);
		Game.Seconds(1);
		Assert.Equal(facing, gun.rotation);
		Assert.Equal(0, Game.Count("Gun Bullet(Clone)"));

		Game.Place(gun.position + new Vector3(0, 0, -24.5f), Vector3.forward);
		int hits = 0;
		// The loop stops at the first health change, or after 10 seconds of play as a guard.
		while (GameControllerScript.maxHealth == 50 && Time.time < 10)
		{
			int before = MachineGunBulletCollision.countBulletCollision;
			Engine.Step();
			// A frame counts as a hit when the collision counter changed during it.
			if (MachineGunBulletCollision.countBulletCollision != before) hits++;
		}
		Assert.Equal(0, gun.forward.x, 2);
		// The fourteenth bullet hit costs 2: 50 becomes 48.
		Assert.Equal(14, hits);
		Assert.Equal(48, GameControllerScript.maxHealth);
	}
}
