/*
 * Checks that leaving a level for World1 writes the level keys and keeps existing unlocks.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Game
{
	[Fact]
	public void LevelsButtonLoadsWorld1WhichLocksEveryLevelWithoutAKeyAndKeepsUnlocks()
	{
		PlayerPrefs.SetInt("Level1:5", 1);
		Load("Level1.1");
		Run("click GameMenu.OnClickLevels");
		Assert.Equal("World1", Application.loadedLevelName);
		// Keys 2 to 39 exist, and each is 0 except Level1:5, which keeps its 1. Keys 1 and 40 stay
		// absent.
		for (int j = 2; j <= 39; j++)
		{
			Assert.Equal(j == 5 ? 1 : 0, PlayerPrefs.GetInt("Level1:" + j));
			Assert.True(PlayerPrefs.HasKey("Level1:" + j));
		}
		Assert.False(PlayerPrefs.HasKey("Level1:1"));
		Assert.False(PlayerPrefs.HasKey("Level1:40"));
	}
}
