using UnityEngine;
using Xunit;

/// <summary>Driving, fuel and pickups (FirstPersonControl, FuelBarScript, PlayerPickUp) and the joysticks (jobs 4, 6, 7).</summary>
public class DriveTests
{
	[Fact]
	public void TurningAndDrivingMoveTheTankAlongItsForwardAxisAndNarrowTheFuelBar()
	{
		Game.Open(1);
		var tank = Game.Find("Player Tank").transform;
		float fullBar = Game.Drawn("fuel").Rect.width;
		Engine.SetAxis("Horizontal", -1);
		Game.Seconds(1.5f);
		Engine.SetAxis("Horizontal", 0);
		Assert.Equal(270, tank.eulerAngles.y, 0);
		Engine.SetAxis("Vertical", 1);
		Game.Seconds(1);
		Assert.Equal(-6, tank.position.x, 1);
		Assert.Equal(0, tank.position.z, 3);
		Assert.True(FirstPersonControl.isFuelStart);
		Assert.Equal(97.5f, FirstPersonControl.maxFuel, 1);
		Assert.Equal(fullBar * 0.975f, Game.Drawn("fuel").Rect.width, 0);
		// The fill shows over its frame.
		Assert.True(Engine.Draws.IndexOf(Game.Drawn("fuel")) > Engine.Draws.IndexOf(Game.Drawn("fuel frame")));
	}

	[Fact]
	public void WithNoFuelTheTankStaysPut()
	{
		Game.Open(1);
		FirstPersonControl.maxFuel = 0;
		Engine.SetAxis("Vertical", 1);
		Engine.SetAxis("Horizontal", 1);
		Game.Seconds(1);
		Assert.Equal(Vector3.zero, Game.Find("Player Tank").transform.position);
		Assert.Equal(0, Game.Find("Player Tank").transform.eulerAngles.y);
	}

	[Fact]
	public void ReversingIntoThePickupsRefillsFuelRocketsAndHealthAndTheFenceStaysSolid()
	{
		Game.Open(1);
		FirstPersonControl.maxFuel = 35;
		GameControllerScript.maxHealth = 20;
		Engine.SetAxis("Vertical", -1);
		// The oil drum stands 6 behind the tank, then the ammo box, the power pickup and the fence 4 apart.
		Game.Seconds(0.7f);
		Assert.Null(Game.Find("Oil Drum"));
		Assert.InRange(FirstPersonControl.maxFuel, 99.8f, 100);
		Game.Seconds(0.7f);
		Assert.Null(Game.Find("Ammo Box"));
		Assert.Equal(50, GameControllerScript.cannonRocket);
		Game.Seconds(0.7f);
		Assert.Null(Game.Find("Power"));
		Assert.Equal(100, GameControllerScript.maxHealth);
		Game.Seconds(0.7f);
		Assert.True(Game.Find("Player Tank").transform.position.z < -16);
		Assert.False(Game.Get<Collider>("Fence").isTrigger);
	}

	[Fact]
	public void OnAndroidTheJoysticksTurnTheTurretAndDriveTheTank()
	{
		Game.Open(1, RuntimePlatform.Android);
		var muzzle = Game.Find("TurrePosition").transform;
		var rotate = Game.Get<Joystick>("Rotate Joystick").rect;
		// A touch at the right edge of the rotate joystick turns the turret right.
		Engine.Touch(rotate.x + rotate.width - 1, rotate.y + rotate.height / 2, 30);
		Assert.True(muzzle.forward.x > 0.5f);
		Assert.Equal(Vector3.zero, Game.Find("Player Tank").transform.position);
		var move = Game.Get<Joystick>("Move Joystick").rect;
		// A touch at the top of the move joystick drives forward.
		Engine.Touch(move.x + move.width / 2, move.y + 1, 50);
		Assert.True(Game.Find("Player Tank").transform.position.z > 5);
	}
}
