/*
 * Drives the level-select scene through the Game base's command strings and checks it against
 * PlayerPrefs. Each test starts from the constructor's main-menu click. The tests cover category
 * panels, lock overlays, points labels, buying levels and categories with points, and which level
 * scene a button loads.
 */
using UnityEngine;
using Xunit;

public class LevelsTests : Game
{
	public LevelsTests()
	{
		// xUnit builds a new instance for each Fact, so every test begins with this click already
		// applied.
		Run("click MainMenu.OnClickwater");
	}

	[Fact]
	public void CategoriesOpenAndGoBack()
	{
		Run("click Levels.air");
		Assert.True(Obj("aircat").activeSelf);
		Assert.False(Obj("Maincat").activeSelf);
		Run("click Levels.bac");
		Assert.True(Obj("Maincat").activeSelf);
		Assert.False(Obj("aircat").activeSelf);
		// Without WaterLock at 1, clicking water shows the buy prompt b1 instead of watercat, as
		// the water-category test shows.
		PlayerPrefs.SetInt("WaterLock", 1);
		Run("click Levels.water");
		Assert.True(Obj("watercat").activeSelf);
		Run("click Levels.backmain");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OverlaysAndLabelsFollowTheStoredValues()
	{
		Assert.True(Obj("aimg3").activeSelf);
		Assert.True(Obj("mainwimg1").activeSelf);
		PlayerPrefs.SetInt("airenvlock3", 1);
		PlayerPrefs.SetInt("WaterLock", 1);
		PlayerPrefs.SetInt("TotalPoints", 42);
		// The stored values are set after the scene started, so one frame must pass before the
		// overlays and labels reflect them.
		Run("frames 1");
		Assert.False(Obj("aimg3").activeSelf);
		Assert.False(Obj("wimg3").activeSelf);
		Assert.True(Obj("aimg4").activeSelf);
		Assert.False(Obj("mainwimg1").activeSelf);
		Assert.Equal("Points:42", Obj("p1").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("Points:42", Obj("p3").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void ALockedLevelIsBoughtWithPointsThenLoads()
	{
		// At 14999, one under the 15000 that Buy6 later deducts (20000 to 5000), the prompt b6
		// does not open.
		PlayerPrefs.SetInt("TotalPoints", 14999);
		Run("click Levels.enva2");
		Assert.False(Obj("b6").activeSelf);
		PlayerPrefs.SetInt("TotalPoints", 20000);
		Run("click Levels.enva2");
		Assert.True(Obj("b6").activeSelf);
		Run("click Levels.Buy6");
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalPoints"));
		// Buy6 stores airenvlock5 as 1, so the next enva2 click loads Level1.2 instead of
		// prompting again.
		Assert.Equal(1, PlayerPrefs.GetInt("airenvlock5"));
		Assert.False(Obj("b6").activeSelf);
		Run("click Levels.enva2");
		Assert.Equal("Level1.2", Application.loadedLevelName);
	}

	[Fact]
	public void TheWaterCategoryIsBoughtAndNoooClosesThePrompts()
	{
		PlayerPrefs.SetInt("TotalPoints", 60000);
		Run("click Levels.water");
		Assert.True(Obj("b1").activeSelf);
		Assert.False(Obj("watercat").activeSelf);
		// While water is still locked, envw6 shows no prompt b5.
		Run("click Levels.envw6");
		Assert.False(Obj("b5").activeSelf);
		// Run applies several commands in order; nooo hides both open prompts, b1 and b4.
		Run("click Levels.enva5", "click Levels.nooo");
		Assert.False(Obj("b1").activeSelf);
		Assert.False(Obj("b4").activeSelf);
		// buy1 costs 50000 (60000 to 10000), and the second water click then opens watercat.
		Run("click Levels.water", "click Levels.buy1", "click Levels.water");
		Assert.Equal(10000, PlayerPrefs.GetInt("TotalPoints"));
		Assert.True(Obj("watercat").activeSelf);
	}

	[Fact]
	public void TheFirstLevelOfEachCategoryAlwaysLoads()
	{
		// The first level of each category needs no stored unlock: envw1 loads Level1.7 and enva1
		// loads Level1.1.
		Run("click Levels.envw1");
		Assert.Equal("Level1.7", Application.loadedLevelName);
		Run("click GameMenu.OnClickHome", "click MainMenu.OnClickwater", "click Levels.enva1");
		Assert.Equal("Level1.1", Application.loadedLevelName);
	}
}
