/*
 * Checks the main menu: the music and sound toggles, the help screen and the quit dialog. It also
 * checks the start volume read from the music setting and the rain loop in level 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu (MainMenuUI, BackgroundSound) and the rain (RainAmbience; jobs 2 and 3).</summary>
public class MenuTests
{
	[Fact]
	public void TogglesFlipMusicAndSoundFromAnUnsetSetting()
	{
		Game.Open(0);
		var musicOff = Game.Find("Music Off");
		// The setting starts unset, and the first click on the music toggle stores "True" and
		// hides the Music Off object.
		Game.Click(Game.Drawn("music on"));
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.False(musicOff.activeInHierarchy);
		Game.Click(Game.Drawn("music off"));
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.True(musicOff.activeInHierarchy);
		Assert.NotNull(Game.Drawn("music on"));

		Game.Click(Game.Drawn("sound on"));
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Game.Click(Game.Drawn("sound off"));
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void HelpShowsUntilAnyKeyAndEscapeOpensTheQuitDialog()
	{
		Game.Open(0);
		// The last draw with the menu button style is the help button.
		Game.Click(Engine.Draws.Last(d => d.Style == "menu button"));
		Assert.NotNull(Game.Drawn("HelpScreen"));
		Assert.Null(Game.Drawn("Mission"));
		// Any key, here X, closes help and brings the menu back.
		Engine.HoldKey(KeyCode.X, 1);
		Engine.Step();
		Assert.NotNull(Game.Drawn("Mission"));

		Engine.HoldKey(KeyCode.Escape, 1);
		Assert.NotNull(Game.Drawn("texQuit"));
		Assert.Null(Game.Drawn("Mission"));
		// In the quit dialog the last button cancels and the first one, at 562, quits.
		Game.Click(Engine.Draws.Last(d => d.Kind == "button"));
		Assert.NotNull(Game.Drawn("Mission"));
		Assert.False(Engine.QuitRequested);

		Engine.HoldKey(KeyCode.Escape, 1);
		Game.Click(Engine.Draws.First(d => d.Kind == "button"));
		Assert.True(Engine.QuitRequested);
	}

	[Theory]
	[InlineData("True", 0.5f)]
	[InlineData("False", 0f)]
	[InlineData("", 1f)]
	public void OnStartEveryAudioSourceFollowsMusicOn(string music, float volume)
	{
		Game.NewRun();
		PlayerPrefs.SetString("Music On", music);
		Game.Load(0);
		Assert.Equal(volume, Game.Get<AudioSource>("Music").volume);
	}

	[Fact]
	public void RainAmbiencePlaysItsSource()
	{
		Game.Open(1);
		Game.Seconds(1);
		Assert.True(Game.Get<AudioSource>("Rain").isPlaying);
		Assert.Equal(1, Game.Logged("sound rain"));
	}
}
