using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

public class GameplayTests : Game
{
	public GameplayTests()
	{
		// Each click runs a frame, or two when it loads a scene, so the test starts with the level
		// already running.
		Run("click MainMenu.OnClickwater", "click Levels.enva1");
	}

	/// <summary>
	/// Only clones count: Scenes.Balloon takes its prefabs out of the running scene, so
	/// Host.Scripts never yields them.
	/// </summary>
	static move[] Balloons(string lane)
	{
		return Host.Scripts.OfType<move>().Where(b => b.transform.parent.gameObject.name == lane).ToArray();
	}

	static string Label(string name)
	{
		return Obj(name).GetComponent<Text>().text;
	}

	[Fact]
	public void LanesSpawnBalloonsThatRiseAndTapsScore()
	{
		// At 1/60 s a frame, 100 frames are about 1.67 s and 120 frames are 2 s, so the first
		// balloon in position1 appears in between.
		Run("frames 100");
		Assert.Empty(Balloons("position1"));
		Run("frames 20");
		Assert.Single(Balloons("position1"));
		Run("frames 70");
		foreach (string lane in new[] { "position1", "position2", "position3", "position4", "position5", "position6" })
		{
			Assert.NotEmpty(Balloons(lane));
		}
		move oldest = Host.Scripts.OfType<move>().First();
		float y = oldest.transform.position.y;
		Run("frames 1");
		// One frame raises a balloon by exactly one unit, checked to three decimals.
		Assert.Equal(y + 1, oldest.transform.position.y, 3);

		PlayerPrefs.SetInt("TotalPoints", 10);
		// A click goes to the first running move script of that type name, here always the oldest
		// balloon, so the total grows by only one.
		Run("click move.dest1p", "click move.dest5p", "click move.dest10p");
		Assert.True(oldest.drops.activeSelf);
		Assert.Equal(11, PlayerPrefs.GetInt("TotalPoints"));
		Run("frames 20");
		// Object's bool operator is false once the object is destroyed, here within 20 frames of
		// the tap.
		Assert.False(oldest);
		Run("click move.dest5p", "frames 20", "click move.dest10p");
		Assert.Equal(16, PlayerPrefs.GetInt("TotalPoints"));
		Assert.Equal(6, GameMenu.points);
		Assert.Equal(3, GameMenu.Score);
		Assert.Equal("Score:3", Label("ShowScore"));
		Assert.Equal("Points:6", Label("ShowPoints"));
		Assert.Equal("Chances:1", Label("ShowChance"));
	}

	[Fact]
	public void EveryHundredTapsGiveAChanceBelowFive()
	{
		// After 130 frames a balloon exists to tap, and setting dummychance to 99 puts the next
		// tap on the hundredth.
		Run("frames 130");
		GameMenu.dummychance = 99;
		Run("click move.dest1p");
		Assert.Equal(2, GameMenu.chances);
		Assert.True(Obj("increaselife").activeSelf);
		// 185 frames are about 3.08 s, enough to hide the notice again.
		Run("frames 185");
		Assert.False(Obj("increaselife").activeSelf);

		GameMenu.chances = 5;
		GameMenu.dummychance = 99;
		Run("click move.dest1p");
		Assert.Equal(5, GameMenu.chances);
		Assert.Equal(100, GameMenu.dummychance);
	}

	[Fact]
	public void SpeedRisesEvery1301FramesUntilCheckspeed()
	{
		GameMenu menu = Host.Scripts.OfType<GameMenu>().Single();
		// Two frames from 1300 are enough for the rise: after the first, speedinc1 is still 1.
		GameMenu.timer = 1300;
		Run("frames 1");
		Assert.Equal(1f, GameMenu.speedinc1);
		Run("frames 1");
		Assert.Equal(1.3f, menu.speedinc, 3);
		Assert.Equal(0, GameMenu.timer);
		Assert.Equal(new[] { 2, 3, 4 }, new[] { GameMenu.ia, GameMenu.ib, GameMenu.ic });
		Assert.True(Obj("increasespeed").activeSelf);
		Run("frames 185");
		Assert.False(Obj("increasespeed").activeSelf);

		menu.speedinc = 2.9f;
		GameMenu.timer = 1301;
		Run("frames 2");
		// From 2.9 the rise of 0.3 still lands on 3.2, above the checkspeed of 3 that Scenes.Level
		// sets.
		Assert.Equal(3.2f, menu.speedinc, 3);
		Assert.Equal(0, GameMenu.timer);
	}

	[Fact]
	public void ABalloonAtTheTopEndsTheGameOnceAndKeepsTheBestScore()
	{
		PlayerPrefs.SetInt("TotalScore", 5);
		Run("frames 1000");
		Assert.True(Obj("OverPanel").activeSelf);
		Assert.False(Obj("GamePlay").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		// A round that scores 0 leaves the stored best of 5 as it is.
		Assert.Equal(5, PlayerPrefs.GetInt("TotalScore"));
		Assert.True(ShowAds.bannerShown);
		Run("frames 300");
		Assert.Single(Regex.Matches(output.ToString(), "ad: interstitial asked for"));

		Run("click GameMenu.OnClickRestart", "frames 130");
		for (int i = 0; i < 6; i++)
		{
			// Tapping and then waiting 20 frames lets the tapped balloon go, so the next click
			// hits a new one.
			Run("click move.dest1p", "frames 20");
		}
		Run("frames 1000");
		Assert.Equal(6, PlayerPrefs.GetInt("TotalScore"));
		Run("click GameMenu.onshare");
		Assert.Contains("share: My  Best Score is ' 6 ' What's Yours?", output.ToString());
	}

	[Fact]
	public void PauseStopsTheRoundAndItsButtonsResumeRestartOrLeave()
	{
		Run("frames 130", "key Escape", "key Escape");
		Assert.True(Obj("PausePanel").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Single(Regex.Matches(output.ToString(), "ad: interstitial asked for"));
		Run("click GameMenu.OnClickResume");
		Assert.False(Obj("PausePanel").activeSelf);
		Assert.True(Obj("GamePlay").activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);

		Run("click move.dest1p", "click GameMenu.OnClickPause", "click GameMenu.OnClickRestart");
		Assert.Equal("Level1.1", Application.loadedLevelName);
		Assert.Equal(0, GameMenu.Score);
		Assert.Equal(1, GameMenu.chances);
		// The reload destroys every old object, and no balloon has spawned yet in its first
		// frames.
		Assert.Empty(Host.Scripts.OfType<move>());
		Assert.Equal(1, Time.timeScale);

		PlayerPrefs.SetInt("soundcheck", 1);
		Run("key Escape", "click GameMenu.OnClickResume");
		// With soundcheck set to 1, resuming leaves the volume muted.
		Assert.Equal(0, AudioListener.volume);
		Run("key Escape", "click GameMenu.OnClickHome");
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CompleteUnlocksTheNextLevelAndNextLoadsIt()
	{
		// The build list must reach at least Level1.11 for these loads to work.
		Load("Level1.9");
		Run("click GameMenu.OnClickComplete");
		Assert.True(Obj("CompletePanel").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1:10"));
		Run("click GameMenu.OnNextClick");
		Assert.Equal("Level1.10", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Run("click GameMenu.OnNextClick");
		Assert.Equal("Level1.11", Application.loadedLevelName);
	}

	[Fact]
	public void EffectsFlickerFlashFollowTheWheelAndRenderTheWater()
	{
		Light fire = Obj("fireLight").GetComponent<Light>();
		var seen = new System.Collections.Generic.HashSet<float>();
		GameObject light2 = Obj("light2");
		Assert.False(light2.activeSelf);
		foreach (bool on in new[] { true, false, true, false, true })
		{
			// 16 and 17 frames are about 0.27 s and 0.28 s.
			Run(on ? "frames 16" : "frames 17");
			seen.Add(fire.intensity);
			Assert.InRange(fire.intensity, 0.25f, 0.5f);
			Assert.Equal(on, light2.activeSelf);
		}
		Assert.True(seen.Count > 1);

		Obj("wheel").transform.localPosition = new Vector3(0, -0.1f, 0);
		Run("frames 1");
		Assert.Equal(-0.1f, Host.Scripts.OfType<Suspension>().Single().transform.localPosition.y, 3);

		Transform tile = Obj("WaterTile").transform;
		Camera camera = Obj("Camera").GetComponent<Camera>();
		// The frame sets Camera.current while it calls OnWillRenderObject, and the tile passes its
		// own transform and that camera to both renderers on its parent.
		Assert.Same(tile, tile.parent.GetComponent<PlanarReflection>().lastTile);
		Assert.Same(camera, tile.parent.GetComponent<PlanarReflection>().lastCamera);
		Assert.Same(camera, tile.parent.GetComponent<WaterBase>().lastCamera);
	}
}
