using UnityEngine;
using Xunit;

/// <summary>What a player's shell does to what it hits (CannonBulletCollision; job 11).</summary>
public class HitTests
{
	[Theory]
	[InlineData("Machine Gun", 3, "machineGunDestroyedCount", "Machine Gun Wreck")]
	[InlineData("Enemy Tank 1", 5, "tankDestroyedCount", null)]
	[InlineData("Cannon", 5, "cannonGunDestroyedCount", "Cannon Wreck")]
	[InlineData("Oil Tanker", 3, "oilTankerDestroyedCount", "Wreck")]
	public void AShellDestroysAScoredTargetAndAddsItsXpAndCount(string target, int xp, string count, string wreck)
	{
		Game.Open(1);
		Vector3 stood = Game.Find(target).transform.position;
		Game.FireAt(target);
		Game.Seconds(1);
		Assert.Null(Game.Find(target));
		Assert.Equal(xp, GameControllerScript.xpPoint);
		Assert.Equal(1, typeof(GameControllerScript).GetField(count).GetValue(null));
		Assert.Equal(1, Game.Count("Explosion(Clone)"));
		Assert.Equal(wreck == null ? 0 : 1, Game.Count(wreck + "(Clone)"));
		// A gun's or a cannon's wreck takes its place; the oil tanker's stands at the scene's own spot.
		if (wreck != null && wreck != "Wreck") Assert.Equal(stood, Game.Find(wreck + "(Clone)").transform.position);
	}

	[Fact]
	public void AShellDestroysACampWhereItStands()
	{
		Game.Open(1);
		var camp = new GameObject("Camp") { tag = "Camp" };
		camp.transform.position = new Vector3(0, 0, 15);
		camp.AddComponent<Collider>().radius = 2;
		Game.FireAt("Camp");
		Game.Seconds(1);
		Assert.Null(Game.Find("Camp"));
		Assert.Equal(new Vector3(0, 0, 15), Game.Find("Explosion(Clone)").transform.position);
	}

	[Fact]
	public void TheRocketLauncherBreaksOnTheThirdHitAndSceneryTakesOnlyASmallExplosion()
	{
		Game.NewRun();
		// Played twice: the launcher takes three hits again when the level is played again.
		for (int play = 1; play <= 2; play++)
		{
			Game.Load(1);
			for (int hit = 1; hit <= 3; hit++)
			{
				Assert.NotNull(Game.Find("Rocket Launcher"));
				Game.FireAt("Rocket Launcher");
				Game.Seconds(2);
				Assert.Equal(10 * hit, GameControllerScript.xpPoint);
			}
			Assert.Null(Game.Find("Rocket Launcher"));
			Assert.True(GameControllerScript.isRocketLanucherDestroyed);
			Assert.NotNull(Game.Find("Rocket Launcher Wreck(Clone)"));
		}

		Game.FireAt("Factory");
		Game.Seconds(1);
		// The ground: a shell fired with the tank tipped down.
		Game.Place(Vector3.zero, new Vector3(0, -1, 1));
		Game.Seconds(1);
		Engine.HoldKey(KeyCode.Z, 1);
		Engine.Step(10);
		Assert.NotNull(Game.Find("Factory"));
		Assert.Equal(30, GameControllerScript.xpPoint);
		Assert.Equal(2, Game.Count("Small Explosion(Clone)"));
		Assert.Equal(0, Game.Count("Shell(Clone)"));
	}
}
