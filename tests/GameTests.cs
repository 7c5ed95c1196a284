/*
 * Plays level 1 and checks the game scene: placement at start, finishing and unlocking levels,
 * crashes, falling off, timed full-screen ads, pause and restart, parking sensors, panel sounds
 * and screenshots, through console lines, PlayerPrefs and scene objects.
 */
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	public GameTests ()
	{
		// Zeroed before the level loads, so reading 220 later shows the level set it.
		RenderSettings.fogEndDistance = 0;
		PlayLevel1 ();
	}

	static Vector3 StartPoint { get { return Find ("StartPoint").transform.position; } }

	[Fact]
	public void StartPlacesMapAndCarShowsControlsBannerFarClipAndSwapsBarrels ()
	{
		Assert.Equal (Find ("Ads").transform.position, Find ("City(Clone)").transform.position);
		Assert.Equal (StartPoint, Find ("Car(Clone)").transform.position);
		Assert.True (Find ("Controls").activeSelf);
		// One banner line comes from the level menu, one from the game scene.
		Assert.Equal (2, Lines ("StartApp addBanner AUTOMATIC TOP"));
		Assert.Equal (400, Get<Camera> ("Main Camera").farClipPlane);
		Assert.Equal (220, RenderSettings.fogEndDistance);
		Assert.Null (Find ("BarrelA"));
		GameObject[] barrels = GameObject.FindGameObjectsWithTag ("crashedItem");
		Assert.Equal (2, barrels.Length);
		Assert.Equal (Find ("Barrels").transform, barrels [1].transform.parent);
		Assert.Equal (new Vector3 (95, 0, 60), barrels [1].transform.position);
	}

	[Fact]
	public void FinishingTheHighestLevelUnlocksTheNext ()
	{
		// Level 1 was chosen through the menu, so ToLevel is 1; finishing it raises LevelCount to
		// 2.
		Send ("Finish", "OnTriggerEnter", Get<Collider> ("Car(Clone)"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelCount"));
	}

	[Fact]
	public void FinishIgnoresLowerLevelsOtherObjectsAndLevelsPast80 ()
	{
		// Three cases that must leave LevelCount alone: level 1 finished while 3 is unlocked, the
		// parking area entering instead of the car, and level 81.
		int[] toLevel = { 1, 1, 81 }, levelCount = { 3, 1, 81 };
		string[] entering = { "Car(Clone)", "ParkingArea", "Car(Clone)" };
		for (int i = 0; i < entering.Length; i++) {
			PlayerPrefs.SetInt ("ToLevel", toLevel [i]);
			PlayerPrefs.SetInt ("LevelCount", levelCount [i]);
			Send ("Finish", "OnTriggerEnter", Get<Collider> (entering [i]));
			Assert.Equal (levelCount [i], PlayerPrefs.GetInt ("LevelCount"));
		}
	}

	[Fact]
	public void CrashesSoundAndVibrateUntilTheFailedMenuOpens ()
	{
		ControllerColliderHit barrel = new ControllerColliderHit { gameObject = Find ("Barrel(Clone)") };
		// Hitting the Finish object makes no impact sound.
		Send ("Car(Clone)", "OnControllerColliderHit", new ControllerColliderHit { gameObject = Find ("Finish") });
		Assert.Equal (0, Lines ("Sound impact"));
		for (int i = 0; i < 2; i++)
			Send ("Car(Clone)", "OnControllerColliderHit", barrel);
		Assert.False (Find ("FailedMenu").activeSelf);
		for (int i = 0; i < 2; i++)
			Send ("Car(Clone)", "OnControllerColliderHit", barrel);
		Assert.True (Find ("FailedMenu").activeSelf);
		Assert.False (Find ("Controls").activeSelf);
		// Four barrel hits give only three impact sounds and three vibrations.
		Assert.Equal (3, Lines ("Sound impact"));
		Assert.Equal (3, Lines ("Vibrate"));
	}

	[Fact]
	public void FallingOffTheMapRespawnsTheCarAtTheStart ()
	{
		// Dropping to y -150 makes the next frame leave one Car-tagged object, at the start, with
		// controls shown.
		Find ("Car(Clone)").transform.position = new Vector3 (0, -150, 0);
		Engine.Frame ();
		GameObject[] cars = GameObject.FindGameObjectsWithTag ("Car");
		Assert.Single (cars);
		Assert.Equal (StartPoint, cars [0].transform.position);
		Assert.True (Find ("Controls").activeSelf);
	}

	[Fact]
	public void EveryEightySecondsAFullScreenAd ()
	{
		// Traced: no ad at 79.9 s, one at 80.1 s, still one at 160.0 s, two at 160.2 s, so the
		// period restarts after each show.
		Engine.Run (79.9f);
		Assert.Equal (0, Lines ("StartApp showAd"));
		Engine.Run (0.2f);
		Assert.Equal (1, Lines ("StartApp showAd"));
		Engine.Run (79.9f);
		Assert.Equal (1, Lines ("StartApp showAd"));
		Engine.Run (0.2f);
		Assert.Equal (2, Lines ("StartApp showAd"));
	}

	[Fact]
	public void PauseResumeRestartAndExit ()
	{
		Key (KeyCode.Escape);
		Assert.True (Find ("PauseMenu").activeSelf);
		// Pause slows time to 0.05 rather than stopping it.
		Assert.Equal (0.05f, Time.timeScale);
		Send ("game", "resumeGame");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Find ("Controls").activeSelf && !Find ("PauseMenu").activeSelf);

		Find ("Car(Clone)").transform.position = new Vector3 (3, 0, 3);
		// The restart button puts the car back without a scene load; only restartLevel adds a
		// second load line to the one from entering.
		Send ("game", "gameRestartButton");
		Assert.Single (GameObject.FindGameObjectsWithTag ("Car"));
		Assert.Equal (StartPoint, Find ("Car(Clone)").transform.position);
		Send ("game", "restartLevel");
		Assert.Equal (2, Lines ("Loaded 2_Game"));
		Send ("game", "exitGame");
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingCountsSensorsInsideAndSpeedInKmH ()
	{
		GameObject car = Find ("Car(Clone)");
		parkingArea area = Get<parkingArea> ("ParkingArea");
		// Speed (3, 0, 4) is 5 m/s, which times 3.6 is 18 km/h.
		car.rigidbody.velocity = new Vector3 (3, 0, 4);
		car.transform.position = Find ("ParkingArea").transform.position + new Vector3 (2, 0, 0);
		Engine.Frame ();
		// Two units off centre puts two of four sensors inside and speed reads 0; centred, all
		// four count and speed shows.
		Assert.Equal (2, area.inBound);
		Assert.Equal (0, area.carSpeed);
		car.transform.position = Find ("ParkingArea").transform.position;
		Engine.Frame ();
		Assert.Equal (4, area.inBound);
		Assert.Equal (18, area.carSpeed, 3);
	}

	[Fact]
	public void PanelClipsPlayInSequence ()
	{
		Key (KeyCode.Escape);
		Assert.Equal (1, Lines ("Sound pause1"));
		Assert.Equal (0, Lines ("Sound pause2"));
		Engine.Run (0.6f);
		Assert.Equal (1, Lines ("Sound pause2"));
	}

	[Fact]
	public void ScreenshotKeySpawnsTheNextCarCapturesItAndRemovesIt ()
	{
		// Two P presses give one capture of car 1 and a second car; a second later it is gone and
		// the next capture is numbered 2.
		Key (KeyCode.P);
		Key (KeyCode.P);
		Assert.Equal (1, Lines ("CaptureScreenshot Assets/_MyResources/screenshot/Car - 1 -SS_.png"));
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Car").Length);
		Engine.Run (1);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Car"));
		Key (KeyCode.P);
		Assert.Equal (1, Lines ("CaptureScreenshot Assets/_MyResources/screenshot/Car - 2 -SS_.png"));
	}
}
