/*
 * Checks the weapons. Z fires a shell along the turret at most once every two seconds while
 * rockets last, the Android fire button and the rocket button fire too, and X fires bullets at the
 * fire rate. Turning sound off in the menu mutes them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The cannon, rocket button and machine gun (TurretPosition, TurretScript, GunScript; jobs 8 to 10).</summary>
public class WeaponTests
{
	[Fact]
	public void ZFiresAShellAlongTheTurretOnceInTwoSecondsWhileRocketsLast()
	{
		Game.Open(1);
		// Facing -x, the shell must travel along x and keep z at 0.
		Game.Place(Vector3.zero, new Vector3(-1, 0, 0));
		Engine.HoldKey(KeyCode.Z, 1);
		Assert.Equal(39, GameControllerScript.cannonRocket);
		Assert.Equal("39", Engine.Draws.Last(d => d.Style == "rocket count").Text);
		Assert.Equal(1, Game.Count("Muzzle Flash(Clone)"));
		Assert.Equal(1, Game.Logged("sound cannon"));
		var shell = Game.Find("Shell(Clone)").transform;
		Engine.Step(10);
		Assert.True(shell.position.x < -5);
		Assert.Equal(0, shell.position.z, 2);

		Game.Seconds(1.5f);
		// Only about 1.5 seconds have passed, so this press is ignored and 39 rockets remain.
		Engine.HoldKey(KeyCode.Z, 1);
		Assert.Equal(39, GameControllerScript.cannonRocket);
		Game.Seconds(0.5f);
		// Two seconds after the first shot the cannon fires again: 39 becomes 38.
		Engine.HoldKey(KeyCode.Z, 1);
		Assert.Equal(38, GameControllerScript.cannonRocket);

		GameControllerScript.cannonRocket = 0;
		Game.Seconds(2);
		Engine.HoldKey(KeyCode.Z, 1);
		Assert.Equal(0, GameControllerScript.cannonRocket);
		// With 0 rockets no shell is added; the two shells counted are the earlier shots.
		Assert.Equal(2, Game.Count("Shell(Clone)"));
	}

	[Fact]
	public void OnAndroidATapOnTheFireButtonFires()
	{
		Game.Open(1, RuntimePlatform.Android);
		var fire = Game.Drawn("firebtn").Rect;
		Engine.Touch(fire.x + fire.width / 2, fire.y + fire.height / 2, 1);
		Assert.Equal(39, GameControllerScript.cannonRocket);
		Assert.Equal(1, Game.Count("Shell(Clone)"));
	}

	[Fact]
	public void RocketButtonFiresAShellAndItsLabelCountsDown()
	{
		Game.Open(1);
		Assert.NotNull(Game.Drawn("Rocket :40"));
		Game.Click(Game.Drawn("Rocket"));
		Assert.Equal(39, GameControllerScript.cannonRocket);
		Assert.NotNull(Game.Drawn("Rocket :39"));
		Assert.Equal(1, Game.Count("Shell(Clone)"));
		Assert.Equal(1, Game.Logged("sound cannon"));
	}

	[Fact]
	public void XFiresBulletsAtMostOncePerFireRateWithTheGunSound()
	{
		Game.Open(1);
		// fireRate is 0.3 s: 15 frames hold one shot, the 16th another.
		Engine.HoldKey(KeyCode.X, 15);
		Assert.Equal(1, Game.Count("Bullet(Clone)"));
		// Two more frames pass the 0.3 second mark, giving the second bullet.
		Engine.HoldKey(KeyCode.X, 2);
		Assert.Equal(2, Game.Count("Bullet(Clone)"));
		Assert.Equal(1, Game.Logged("sound machine gun"));
	}

	[Fact]
	public void SoundTurnedOffInTheMenuMutesTheShotsAndExplosions()
	{
		Game.Open(0);
		// One click on the sound toggle, as in the menu tests, is enough for the mission's shots
		// and explosions to log no sound.
		Game.Click(Game.Drawn("sound on"));
		Game.Click(Game.Drawn("Mission"));
		Game.FireAt("Factory");
		Engine.HoldKey(KeyCode.X, 1);
		Game.Seconds(1);
		// Engine.Objects is read directly, so the count includes inactive explosions.
		Assert.Equal(1, Engine.Objects.Count(o => o.name == "Small Explosion(Clone)"));
		Assert.Equal(0, Game.Logged("sound cannon") + Game.Logged("sound explosion") + Game.Logged("sound machine gun"));
	}
}
