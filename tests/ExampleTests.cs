/*
 * Drives the example through the host's text commands, as its README does, and opens every scene
 * for 300 frames to check that no exception is logged.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The example program as the README shows it.</summary>
public class ExampleTests
{
	[Fact]
	public void ReadmeSessionDestroysTheMachineGunThenPausesAndResumes()
	{
		Game.NewRun();
		var output = new StringWriter();
		var host = new Host(output);
		Engine.Open(0);
		// Each command returns true to keep the session going. The turn, a Z shot and the wait
		// destroy the machine gun before the pause click.
		foreach (var line in new[] { "click 600 450", "axis Horizontal 1", "frames 38", "axis Horizontal 0", "key Z", "frames 20", "show Machine Gun", "click 1170 70" })
			Assert.True(host.Execute(line));
		Assert.Contains("sound cannon", output.ToString());
		Assert.Contains("no object named \"Machine Gun\"", output.ToString());
		Assert.Equal(0, Time.timeScale);
		host.Execute("screen");
		Assert.Contains("style resume", output.ToString());
		host.Execute("click 660 200");
		Assert.Equal(1, Time.timeScale);
		// Quit is the one command that returns false.
		Assert.False(host.Execute("quit"));
	}

	[Theory]
	[InlineData("0")]
	[InlineData("1")]
	[InlineData("2")]
	[InlineData("3")]
	[InlineData("splash")]
	[InlineData("loader")]
	public void EachSceneOpensAndPlaysWithoutAnException(string scene)
	{
		Game.NewRun();
		Scenes.Open(scene);
		Engine.Step(300);
		Assert.DoesNotContain(Engine.LogLines, line => line.Contains("Exception"));
	}
}
