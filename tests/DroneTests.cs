/*
 * Checks the drone strike. The drone button swaps to the drone camera and hides the bars, and a
 * click blows up what lies under it. After three seconds the main camera returns.
 */
using UnityEngine;
using Xunit;

/// <summary>The drone strike (DroneMoveing, Drone, GunScript; job 16).</summary>
public class DroneTests
{
	[Fact]
	public void DroneButtonSwitchesToTheDroneCameraAndAClickDestroysTheMachineGunOnce()
	{
		Game.Open(1);
		Game.Click(Game.Drawn("droneBtn"));
		Assert.Null(Game.Drawn("health"));
		Assert.Null(Game.Drawn("fuel"));
		Assert.True(Game.Find("Drone Camera").activeInHierarchy);
		Assert.False(Game.Find("Main Camera").activeInHierarchy);
		// The machine gun's world position is projected to a screen point so the click lands on
		// it.
		var gun = Host.ScreenPoint(Game.Find("Machine Gun").transform.position).Value;
		Engine.Click(gun.x, gun.y);
		Assert.False(Game.Find("Machine Gun").activeInHierarchy);
		Assert.Equal(1, GameControllerScript.machineGunDestroyedCount);
		Assert.Equal(1, Game.Count("Drone Explosion(Clone)"));
		Game.Seconds(3);
		Assert.True(Game.Find("Main Camera").activeInHierarchy);
		Assert.False(Game.Find("Drone Camera").activeInHierarchy);
		Assert.NotNull(Game.Drawn("health"));
		// The drone button is not drawn again after the strike.
		Assert.Null(Game.Drawn("droneBtn"));
	}

	[Fact]
	public void AClickOnASpotWithNoColliderExplodesThereAndTheNormalCameraReturns()
	{
		Game.Open(1);
		// With the ground off, the click's ray meets nothing, yet an explosion still appears and
		// no counter rises.
		Game.Find("Ground").SetActive(false);
		Game.Click(Game.Drawn("droneBtn"));
		Engine.Click(100, 100);
		Assert.Equal(1, Game.Count("Drone Explosion(Clone)"));
		Assert.Equal(0, GameControllerScript.machineGunDestroyedCount + GameControllerScript.tankDestroyedCount);
		Game.Seconds(3);
		Assert.True(Game.Find("Main Camera").activeInHierarchy);
		Assert.Equal(0, Game.Count("Drone Explosion(Clone)"));
	}
}
