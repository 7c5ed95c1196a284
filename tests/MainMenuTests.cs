/*
 * Checks the main menu: first-frame setup, the six-second splash, the damage toggle, store and
 * more-games buttons, the timed extended buttons and badge, the back key and the loading panel's
 * time scale.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void StartForcesStartAppPreloadsAdsKeepsScreenAwakeStoresCameraAndLoadsDamage ()
	{
		// Set against what the first frame should write, so the asserts show it wrote them.
		Screen.sleepTimeout = 0;
		Get<Toggle> ("Damage").isOn = false;
		Engine.Frame ();
		Assert.Equal ("STARTAPP", PlayerPrefs.GetString ("AdType"));
		Assert.Equal (AdSettings.AdType.StartApp, AdSettings.AdTypes);
		Assert.Equal (2, Lines ("StartApp init"));
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// Stored views: distance 10 for view 1, height 15 for view 2, height 5 for view 3.
		Assert.Equal (10f, PlayerPrefs.GetFloat ("camDistance1"));
		Assert.Equal (15f, PlayerPrefs.GetFloat ("camHeight2"));
		Assert.Equal (5f, PlayerPrefs.GetFloat ("camHeight3"));
		Assert.True (Get<Toggle> ("Damage").isOn);
	}

	[Fact]
	public void SplashPausesSixSecondsAndIsHiddenOnReturn ()
	{
		// Up to 5.9 s the splash holds time at 0 with audio paused; by 6.1 s it is gone.
		Engine.Run (5.9f);
		Assert.True (Find ("PnlSplash").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Engine.Run (0.2f);
		Assert.False (Find ("PnlSplash").activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);

		Send ("MainMenu", "Play");
		// Returning from the level menu does not show the splash again.
		Key (KeyCode.Escape);
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
		Assert.False (Find ("PnlSplash").activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void DamageChoiceIsStoredAndShownOnTheNextVisit ()
	{
		Get<Toggle> ("Damage").isOn = false;
		Send ("MainMenu", "cardamageOpen");
		// Unchecked stores 0, read back into the toggle on the next visit.
		Assert.Equal (0, PlayerPrefs.GetInt ("Damage"));
		Send ("MainMenu", "Play");
		Key (KeyCode.Escape);
		Assert.False (Get<Toggle> ("Damage").isOn);
	}

	[Fact]
	public void StoreLinksOpenAndMoreGamesShowsAnAd ()
	{
		Engine.Run (7);
		const string vote = "OpenURL https://play.google.com/store/apps/details?id=com.simulation.c2g2";
		Send ("MainMenu", "btn_Vote");
		Send ("ExtendedButtons", "btnVoteGame");
		// Both vote buttons open the same store page.
		Assert.Equal (2, Lines (vote));
		Send ("MainMenu", "btn_MoreGames");
		Assert.Equal (1, Lines ("OpenURL https://play.google.com/store/search?q=soltenor&c=apps"));
		Send ("ExtendedButtons", "btnMoreGames");
		Engine.Frame ();
		// The extended more-games button shows an ad only after one further frame.
		Assert.Equal (1, Lines ("StartApp showAd"));
	}

	[Fact]
	public void ShowRefreshesTheBadgeAndPeriodicShowHidesThenShows ()
	{
		Assert.True (Find ("BtnNotificationCount").activeSelf);
		// The badge holds 1 to 3; its sound first plays between 29.9 s and 30.1 s.
		Assert.InRange (int.Parse (Label ("BtnNotificationCount")), 1, 3);
		Engine.Run (29.9f);
		Assert.Equal (0, Lines ("Sound notification"));
		Engine.Run (0.2f);
		Assert.Equal (1, Lines ("Sound notification"));

		ExtendedButtonControls buttons = Get<ExtendedButtonControls> ("ExtendedButtons");
		buttons.ButtonsType = ExtendedButtonControls.ExtendedButtonType.PeriodicShow;
		// Awake is called directly to apply the changed type.
		buttons.Awake ();
		Assert.False (Find ("BtnMoreGames").activeSelf);
		// Periodic mode hides more-games until between 64.9 s and 65.1 s, with a second
		// notification sound; 15 s later the vote button is hidden.
		Engine.Run (64.9f);
		Assert.False (Find ("BtnMoreGames").activeSelf);
		Engine.Run (0.2f);
		Assert.True (Find ("BtnMoreGames").activeSelf);
		Assert.Equal (2, Lines ("Sound notification"));
		Engine.Run (15);
		Assert.False (Find ("BtnVoteGame").activeSelf);
	}

	[Fact]
	public void EachButtonsModeShowsItsOwnButtons ()
	{
		ExtendedButtonControls buttons = Get<ExtendedButtonControls> ("ExtendedButtons");
		Assert.True (Find ("BtnMoreGames").activeSelf && Find ("BtnVoteGame").activeSelf);
		buttons.ButtonsMode = ExtendedButtonControls.ExtendedButtonsMode.OnlyMoreButton;
		buttons.Awake ();
		// Only-more keeps the badge beside the more button; only-vote hides both; DontShow hides
		// the vote button too.
		Assert.True (Find ("BtnMoreGames").activeSelf && Find ("BtnNotificationCount").activeSelf);
		Assert.False (Find ("BtnVoteGame").activeSelf);
		buttons.ButtonsMode = ExtendedButtonControls.ExtendedButtonsMode.OnlyVoteButton;
		buttons.Awake ();
		Assert.True (Find ("BtnVoteGame").activeSelf);
		Assert.False (Find ("BtnMoreGames").activeSelf || Find ("BtnNotificationCount").activeSelf);
		buttons.ButtonsType = ExtendedButtonControls.ExtendedButtonType.DontShow;
		buttons.Awake ();
		Assert.False (Find ("BtnVoteGame").activeSelf);
	}

	[Fact]
	public void BackKeyQuits ()
	{
		Engine.Press (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (Engine.quit);
		// The quit flag is set on the press frame; by the next, the ad back-press line shows once
		// and Quit twice.
		Engine.Frame ();
		Assert.Equal (1, Lines ("StartApp onBackPressed Ads"));
		Assert.Equal (2, Lines ("Quit"));
	}

	[Fact]
	public void LoadingPanelSlowsTimeAndRestoresTheScaleItFound ()
	{
		// Runs past the splash, which holds time at 0, so the 0.5 set next is the scale the panel
		// finds and restores.
		Engine.Run (7);
		Time.timeScale = 0.5f;
		Find ("PnlLoading").SetActive (true);
		Assert.Equal (0.0001f, Time.timeScale);
		Find ("PnlLoading").SetActive (false);
		Assert.Equal (0.5f, Time.timeScale);
	}
}
