/*
 * Checks the static enemy. It idles in place until the player comes within attack distance, then
 * turns, moves and attacks. An attack ray that hits a wall leaves the hit flags unset.
 */
using UnityEngine;
using Xunit;

/// <summary>The static enemy (StaticEnemyAI; job 15).</summary>
public class StaticEnemyTests
{
	[Fact]
	public void StaticEnemyIdlesUntilThePlayerComesWithinAttackDistanceThenAttacks()
	{
		Game.Open(1);
		var enemy = Game.Find("Static Enemy").transform;
		var model = Game.Find("Enemy Model");
		Vector3 start = enemy.position;
		Game.Seconds(1);
		Assert.Equal(start, enemy.position);
		Assert.True(model.animation.IsPlaying("idle"));
		Assert.False(model.animation.IsPlaying("attack"));

		// 3.5 units to the enemy's left is within attack distance; three frames are enough to
		// react.
		Game.Place(start + new Vector3(-3.5f, 0, 0), Vector3.forward);
		Engine.Step(3);
		Assert.True(model.transform.forward.x < -0.3f);
		Assert.NotEqual(start, enemy.position);
		Assert.True(model.animation.IsPlaying("attack"));
		Assert.True(StaticEnemyAI.isDrawBloodTexture);
		Assert.Equal(0, Game.Logged("sound attack cry"));
		Game.Seconds(1.2f);
		// The attack cry waits about 1.2 seconds into the attack.
		Assert.Equal(1, Game.Logged("sound attack cry"));
		// One flame loop, however many frames the attack lasts.
		Assert.Equal(1, Game.Logged("Spark"));
	}

	[Fact]
	public void AnAttackRayThatHitsAWallSetsNoHitFlag()
	{
		Game.Open(1);
		StaticEnemyAI.isZombieHitPlayer = false;
		Vector3 start = Game.Find("Static Enemy").transform.position;
		var wall = new GameObject("Wall");
		// A wall 2.5 units out, of radius 0.5, stands between the enemy and the player at 4.5, so
		// the attack still plays but its ray stops at the wall.
		wall.transform.position = start + new Vector3(-2.5f, 0.5f, 0);
		wall.AddComponent<Collider>().radius = 0.5f;
		Game.Place(start + new Vector3(-4.5f, 0, 0), Vector3.forward);
		Engine.Step(3);
		Assert.True(Game.Find("Enemy Model").animation.IsPlaying("attack"));
		Assert.False(StaticEnemyAI.isDrawBloodTexture);
		Assert.False(StaticEnemyAI.isZombieHitPlayer);
	}
}
