using UnityEngine;
using Xunit;

/// <summary>What a player's shell does to what it hits (CannonBulletCollision; job 11).</summary>
public class HitTests
{
	[Theory]
	[InlineData("Machine Gun", 3, "machineGunDestroyedCount")]
	[InlineData("Enemy Tank 1", 5, "tankDestroyedCount")]
	[InlineData("Cannon", 5, "cannonGunDestroyedCount")]
	[InlineData("Oil Tanker", 3, "oilTankerDestroyedCount")]
	public void AShellDestroysAScoredTargetAndAddsItsXpAndCount(string target, int xp, string count)
	{
		Game.Open(1);
		Game.FireAt(target);
		Game.Seconds(1);
		Assert.Null(Game.Find(target));
		Assert.Equal(xp, GameControllerScript.xpPoint);
		Assert.Equal(1, typeof(GameControllerScript).GetField(count).GetValue(null));
		Assert.Equal(1, Game.Count("Explosion(Clone)"));
	}

	[Fact]
	public void TheRocketLauncherBreaksOnTheThirdHitAndSceneryTakesOnlyASmallExplosion()
	{
		Game.Open(1);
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
