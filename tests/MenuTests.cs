/*
 * Drives the main menu scene through Play and checks the save defaults written on first start,
 * where PLAY leads, the new-game confirmation, the options screen and the two exit buttons. Each
 * test builds a fresh Play, which loads scene 0 over a save made from "KEY=value" ints. It then
 * reads the outcome from PlayerPrefs, the last drawn GUI frame and the printed log.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void FirstStartWritesDefaultsAndKeepsAnExistingSave()
	{
		new Play();
		Assert.Equal(50000, Pref("CREDITS"));
		Assert.Equal(1, Pref("WEAPON1"));
		Assert.True(new[] { "10", "23", "41", "63" }.All(n => PlayerPrefs.HasKey("COMPLETE" + n) && Pref("COMPLETE" + n) == 0));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("MUSV"));
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("SFXV"));
		Assert.Equal(1, Pref("VSSAV"));
		// A save that already holds these keys keeps its own values instead of taking the
		// defaults.
		new Play(0, "CREDITS=7", "WEAPON1=3");
		Assert.Equal(7, Pref("CREDITS"));
		Assert.Equal(3, Pref("WEAPON1"));
	}

	[Fact]
	public void PlayStartsLevelOneOnANewSaveAndTheHangarOnceLevelOneIsDone()
	{
		var play = new Play();
		// NEW GAME is drawn only once COMPLETE10 is set, and until then PLAY goes straight to
		// level one rather than the hangar.
		Assert.False(Drawn("NEW GAME"));
		Assert.Contains("scene 1 loaded", play.Run("button PLAY"));
		play = new Play(0, "COMPLETE10=1");
		Assert.True(Drawn("NEW GAME"));
		Assert.Contains("scene 2 loaded", play.Run("button PLAY"));
	}

	[Fact]
	public void NewGameAsksThenWipesTheSaveOrCancels()
	{
		var play = new Play(0, "COMPLETE10=1", "CREDITS=5");
		play.Run("button NEW GAME");
		Assert.True(Drawn("All saved progress will be lost"));
		play.Run("button CANCEL", "wait 0.1");
		Assert.True(Drawn("PLAY"));
		Assert.Equal(5, Pref("CREDITS"));
		play.Run("button NEW GAME", "button START NEW GAME", "wait 0.1");
		Assert.Equal(50000, Pref("CREDITS"));
		Assert.Equal(0, Pref("COMPLETE10"));
		Assert.False(Drawn("NEW GAME"));
		// Starting over still leaves exactly one Music object, so the wipe doesn't duplicate it.
		Assert.Equal(1, Count("Music"));
	}

	[Fact]
	public void OptionsWrapAndClampThenOkStoresThem()
	{
		var play = new Play();
		play.Run("button OPTIONS");
		Assert.True(Drawn("1024x768"));
		for (int i = 0; i < 3; i++) play.Run("click 550 693");
		play.Run("wait 0.1");
		Assert.True(Drawn("800x600"));
		play.Run("click 550 593", "wait 0.1");
		Assert.True(Drawn("OFF"));
		play.Run("click 550 593", "wait 0.1");
		Assert.True(Drawn("ON"));
		play.Run("click 350 593");
		// Each click moves a volume by 5 and clamps it. Music starts at 50 and ends at 0 after
		// twelve drops, while effects start at 40 and end at 100 after twelve raises.
		for (int i = 0; i < 12; i++) play.Run("click 350 443", "click 550 393");
		play.Run("wait 0.1");
		Assert.True(Drawn("0"));
		Assert.True(Drawn("100"));
		play.Run("click 550 443", "wait 0.1");
		Assert.True(Drawn("5"));
		play.Run("button OK", "wait 0.1");
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("MUSV"), 3);
		Assert.Equal(1f, PlayerPrefs.GetFloat("SFXV"));
		Assert.Equal(0, Pref("VSSAV"));
		Assert.Equal(800, Screen.width);
		Assert.True(Drawn("PLAY"));
		play.Run("wait 0.1", "button OPTIONS", "click 550 525", "button OK");
		Assert.Equal(1024, Screen.width);
	}

	[Fact]
	public void ExitQuitsAndMyGamesOpensItsAddress()
	{
		var play = new Play();
		Assert.Contains("OpenURL http://games.example/", play.Run("button My Games"));
		Assert.Contains("Application.Quit", play.Run("button EXIT"));
		Assert.True(Engine.QuitRequested);
	}
}
