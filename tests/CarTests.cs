/*
 * Drives the car controls, the follow camera and its saved views in level 1, reading state from
 * the scene's components after each sent event.
 */
using UnityEngine;
using Xunit;

public class CarTests : GameTest
{
	public CarTests ()
	{
		// xUnit builds a new instance per test, so each test boots afresh and enters level 1
		// through the menus.
		PlayLevel1 ();
	}

	[Fact]
	public void GasBrakeGearAndTiltSteering ()
	{
		UIControl car = Get<UIControl> ("game");
		Assert.Equal ("gearDrive", Get<UnityEngine.UI.Image> ("Gear").sprite.name);
		Send ("game", "gasButtonPress", true);
		Send ("game", "brakeButtonPress", true);
		Assert.True (car.isGas && car.isBrake);
		Send ("game", "gasButtonPress", false);
		Assert.False (car.isGas);
		Send ("game", "gearButtonPress");
		Assert.Equal ("gearReverse", Get<UnityEngine.UI.Image> ("Gear").sprite.name);
		Input.acceleration = new Vector3 (0.3f, 0, 0);
		Engine.Frame ();
		Assert.Equal (0.3f, car.steerInput);
	}

	[Fact]
	public void ViewsCycleAreSavedRotateAndTheCameraFollows ()
	{
		Engine.Run (10);
		CamSmoothFollow follow = Get<CamSmoothFollow> ("Main Camera");
		Transform com = Find ("Com").transform;
		Assert.Equal (com, follow.target);
		Assert.Equal (10, follow.distance, 2);
		Assert.Equal (5, follow.height, 2);
		// After ten seconds the camera sits distance back along the target's forward and height
		// above it: 10 back, 5 up.
		Vector3 expected = com.position - com.forward * follow.distance + Vector3.up * follow.height;
		Assert.Equal (expected, follow.transform.position);

		Send ("game", "cameraButtonClick");
		Assert.Equal (1, PlayerPrefs.GetInt ("CameraClickID"));
		Engine.Run (10);
		Assert.Equal (2, follow.distance, 2);
		Assert.Equal (15, follow.height, 2);

		Send ("game", "rotateCamera");
		// A forward.x of 0.0175 matches a turn of about one degree about y, as sin 1° ≈ 0.01745;
		// the back camera turns with it.
		Assert.Equal (0.0175, com.forward.x, 4);
		Assert.Equal (com.forward.x, Find ("backCam").transform.forward.x);

		Send ("game", "restartLevel");
		// The reloaded level starts on view 1, the one saved in CameraClickID.
		Assert.Equal (1, Get<cameraControl> ("game").camID);
	}

	[Fact]
	public void ViewsWrapPastTheThirdAndTheThirdFollowsTheBackCamera ()
	{
		cameraControl views = Get<cameraControl> ("game");
		Send ("game", "cameraButtonClick");
		Send ("game", "cameraButtonClick");
		// The third view, camID 2, follows the back camera; one more click wraps to 0 and saves 0.
		Assert.Equal (2, views.camID);
		Assert.Equal (Find ("backCam").transform, Get<CamSmoothFollow> ("Main Camera").target);
		Send ("game", "cameraButtonClick");
		Assert.Equal (0, views.camID);
		Assert.Equal (0, PlayerPrefs.GetInt ("CameraClickID"));
	}
}
