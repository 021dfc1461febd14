/*
 * Checks the main menu's panel switching, the Escape quit prompt and its interstitial ad requests,
 * the store and share actions, and the mute setting. It reads the log text collected in output
 * alongside object states and PlayerPrefs.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	int Interstitials()
	{
		// Regex.Matches counts every non-overlapping occurrence in the whole log so far, so the
		// count grows across the test.
		return Regex.Matches(output.ToString(), "ad: interstitial asked for").Count;
	}

	[Fact]
	public void PanelsOpenAndReturnAndEscapeAsksToQuitOnce()
	{
		Run("click MainMenu.OnClickHelp");
		Assert.True(Obj("Help").activeSelf);
		Assert.False(Obj("Main").activeSelf);
		Run("click MainMenu.OnClickBack", "click MainMenu.OnClickLevelSel");
		Assert.True(Obj("LevelSel").activeSelf);
		Assert.False(Obj("Help").activeSelf);
		Run("click MainMenu.OnClickBack");
		Assert.True(Obj("Main").activeSelf);
		Assert.False(Obj("LevelSel").activeSelf);

		// Two Escape presses leave Quit showing but log only one interstitial request.
		Run("key Escape", "key Escape");
		Assert.True(Obj("Quit").activeSelf);
		Assert.False(Obj("Main").activeSelf);
		Assert.Equal(1, Interstitials());
		Run("click MainMenu.OnClickNo");
		Assert.True(Obj("Main").activeSelf);
		Assert.False(Obj("Quit").activeSelf);
		// Once No has returned to Main, Escape asks again, raising the count to 2.
		Run("key Escape");
		Assert.Equal(2, Interstitials());
		Run("click MainMenu.OnClickYes");
		// Host.HasQuit records that Yes ended the game.
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void LevelSelectButtonLoadsLevels()
	{
		Run("click MainMenu.OnClickLevelSel", "click MainMenu.OnClickwater");
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void MoreAndRateOpenTheStoreAndShareTellsTheTotalPoints()
	{
		PlayerPrefs.SetInt("TotalPoints", 1234);
		// The share text embeds the stored TotalPoints, 1234, between quote marks.
		Run("click MainMenu.OnClickMore", "click MainMenu.OnClickRate", "click MainMenu.OnClickShare");
		Assert.Contains("open: https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.balloongame", output.ToString());
		Assert.Contains("share: My Total Points are ' 1234 ' What's Yours? https://play.google.com/store/apps/details?id=com.example.balloongame", output.ToString());
	}

	[Fact]
	public void MuteHoldsInALevelAndAfterARestartAndOnUndoesIt()
	{
		// Muting sets the volume to 0 and stores soundcheck as 1, and loading a level keeps that
		// volume.
		Run("click soundmute.audiolistenerMUTe");
		Assert.False(Obj("soundON").activeSelf);
		Assert.True(Obj("soundOFf").activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("soundcheck"));
		Run("click MainMenu.OnClickwater", "click Levels.enva1");
		Assert.Equal(0, AudioListener.volume);

		// After a restart only the stored soundcheck remains, and it alone restores the muted icon
		// and volume.
		Restart();
		Assert.True(Obj("soundOFf").activeSelf);
		Assert.Equal(0, AudioListener.volume);
		// Turning sound on reverses each effect: volume 1 and soundcheck 0.
		Run("click soundmute.audiolistenerON");
		Assert.True(Obj("soundON").activeSelf);
		Assert.False(Obj("soundOFf").activeSelf);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("soundcheck"));
	}
}
