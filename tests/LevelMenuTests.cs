/*
 * Checks the level menu: pages of ten, locks above LevelCount, the level total per game version,
 * grey labels for played and locked levels, and choosing a level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelMenuTests : GameTest
{
	[Fact]
	public void OpensOnTheNextLevelsPageLocksAbovePagesAndGoesBack ()
	{
		// LevelCount 12 opens page two: Level1 reads 11, Level2 (12) is unlocked, Level3 (13)
		// locked.
		PlayerPrefs.SetInt ("LevelCount", 12);
		Send ("MainMenu", "Play");
		Assert.Equal (1, Lines ("StartApp addBanner AUTOMATIC TOP"));
		Assert.Equal ("11", Label ("Level1"));
		Assert.True (Get<Button> ("Level2").interactable);
		Assert.False (Get<Button> ("Level3").interactable);
		Assert.True (Find ("Left").activeSelf && Find ("Right").activeSelf);
		Send ("LevelMenu", "btn_Right");
		// Page three shows 21 to 30, all above 12, so Level1 is locked.
		Assert.Equal ("30", Label ("Level10"));
		Assert.False (Get<Button> ("Level1").interactable);
		Send ("LevelMenu", "btn_Left");
		Send ("LevelMenu", "btn_Left");
		Assert.Equal ("1", Label ("Level1"));
		Assert.False (Find ("Left").activeSelf);
		// One click sound for each of the three arrow presses.
		Assert.Equal (3, Lines ("Sound click"));
		Key (KeyCode.Escape);
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
		Assert.False (Engine.quit);
	}

	[Fact]
	public void LevelCountFollowsTheVersionAndTheLastPageHasNoRightArrow ()
	{
		// Version to total: 1 gives 40, 2 gives 60, 3 gives 70, 4 gives 80, 7 gives 40; paging
		// right until the arrow hides must end on that total.
		int[] versions = { 1, 2, 3, 4, 7 }, counts = { 40, 60, 70, 80, 40 };
		try {
			for (int v = 0; v < versions.Length; v++) {
				GameInit.version = versions [v];
				Application.LoadLevel (1);
				Engine.Frame ();
				Assert.Equal (counts [v], Get<LevelMenuSystem> ("LevelMenu").TotalLevelCount);
				while (Find ("Right").activeSelf)
					Send ("LevelMenu", "btn_Right");
				Assert.Equal (counts [v].ToString (), Label ("Level10"));
			}
		} finally {
			// version is static, so it is put back for later tests.
			GameInit.version = 1;
		}
	}

	[Fact]
	public void LockedLevelsAreGreyAndDisabledAndPlayedLevelsGrey ()
	{
		// With 3 unlocked and 1, 2 played: level 2 grey yet playable, 3 white, 4 grey and
		// disabled.
		PlayerPrefs.SetInt ("LevelCount", 3);
		PlayerPrefs.SetString ("PlayedLevel", "1,2");
		Send ("MainMenu", "Play");
		Assert.Equal (Color.gray, Find ("Level2").GetComponentInChildren<Text> ().color);
		Assert.True (Get<Button> ("Level2").interactable);
		Assert.Equal (Color.white, Find ("Level3").GetComponentInChildren<Text> ().color);
		Assert.Equal (Color.gray, Find ("Level4").GetComponentInChildren<Text> ().color);
		Assert.False (Get<Button> ("Level4").interactable);
	}

	[Fact]
	public void IntParseFastReadsDigitsAndEmptyTextAsZero ()
	{
		Assert.Equal (12, ButtonControl.IntParseFast ("12"));
		Assert.Equal (0, ButtonControl.IntParseFast (""));
	}

	[Fact]
	public void ChoosingALevelStoresItAndLoadsTheGame ()
	{
		PlayerPrefs.SetInt ("LevelCount", 3);
		Send ("MainMenu", "Play");
		Send ("LevelMenu", "GoToLevel", Get<Button> ("Level3"));
		Assert.Equal (3, PlayerPrefs.GetInt ("ToLevel"));
		Assert.Equal ("2_Game", Application.loadedLevelName);
	}
}
