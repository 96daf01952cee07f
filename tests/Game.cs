using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player, as Unity is: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as a player would, and reads what they show.</summary>
static class Game
{
	/// <summary>A new run of the game opening a scene of the build list, played for one frame.</summary>
	public static void Open(int level, RuntimePlatform platform = RuntimePlatform.WindowsEditor)
	{
		NewRun();
		Application.platform = platform;
		Load(level);
	}

	/// <summary>A new run: nothing open, no settings, and the counters a new run of the game starts at 0.</summary>
	public static void NewRun()
	{
		Engine.Reset();
		MachineGunBulletCollision.countBulletCollision = 0;
		typeof(CannonBulletCollision).GetField("rocketLanucherCollisionCount", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
		Scenes.Register();
	}

	/// <summary>Opens a scene as a level load does, and plays one frame.</summary>
	public static void Load(int level)
	{
		Engine.Open(level);
		Engine.Step();
	}

	public static void Seconds(float seconds) => Engine.Step((int)Math.Round(seconds / Engine.FrameTime));

	public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

	public static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

	/// <summary>The last frame's draw with this text or texture name, or null.</summary>
	public static Draw Drawn(string text) => Engine.Draws.LastOrDefault(d => d.Text == text);

	public static Draw Button(string style) => Engine.Draws.LastOrDefault(d => d.Kind == "button" && d.Style == style);

	/// <summary>Clicks the middle of a draw, and plays the next frame, whose screen shows what the click did.</summary>
	public static void Click(Draw draw)
	{
		Engine.Click(draw.Rect.x + draw.Rect.width / 2, draw.Rect.y + draw.Rect.height / 2);
		Engine.Step();
	}

	public static int Logged(string text) => Engine.LogLines.Count(l => l.Contains(text));

	public static int Count(string name) => Engine.Objects.Count(o => o.name == name && o.activeInHierarchy);

	/// <summary>Puts the player tank at a point, facing a direction.</summary>
	public static void Place(Vector3 position, Vector3 facing)
	{
		var tank = Find("Player Tank").transform;
		tank.position = position;
		tank.rotation = Quaternion.LookRotation(facing);
	}

	/// <summary>Turns the player tank toward a target and fires the cannon with Z.</summary>
	public static void FireAt(string target)
	{
		var tank = Find("Player Tank").transform;
		Vector3 way = Find(target).transform.position - tank.position;
		tank.rotation = Quaternion.LookRotation(new Vector3(way.x, 0, way.z));
		Engine.HoldKey(KeyCode.Z, 1);
	}

	/// <summary>Wins mission two as a player would: the cannon fired at each enemy tank, then at each machine gun.</summary>
	public static void WinMissionTwo()
	{
		for (int i = 1; i <= 10; i++)
		{
			FireAt(i <= 4 ? "Enemy Tank " + i : "Machine Gun " + (i - 4));
			Seconds(2);
		}
	}

	/// <summary>The text of the label at a point given in fractions of the screen.</summary>
	public static string LabelAt(float x, float y) =>
		Engine.Draws.LastOrDefault(d => d.Kind == "label" && d.Rect.x == Screen.width * x && d.Rect.y == Screen.height * y)?.Text;

	/// <summary>The count a result panel shows beside a row's name.</summary>
	public static string Row(string name) => LabelAt(0.45f, Drawn(name).Rect.y / Screen.height);
}
