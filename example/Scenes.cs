/*
 * Builds the three scenes and three prefabs in code and registers them with Engine from Add. Each
 * scene method runs inside Engine's Load while building is set, so its objects join the scene, but
 * their components get Awake and OnEnable only after it returns. Objects that the method
 * deactivates wait until something sets them active. Scripts are wired together by assigning their
 * fields directly. Prefabs are built at Add time and taken out of the scene by AddPrefab, so
 * Resources.Load can return them by name later.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes and its prefabs, built from its scripts with their inspector values.
/// Art and sounds are blank placeholders with a name.
/// </summary>
public static class Scenes
{
	static bool added;

	public static void Add ()
	{
		// A second call returns here; without this check the scenes would be added again at
		// indices 3 to 5.
		if (added)
			return;
		added = true;
		// The order of adding gives the scene index: Boot loads 0, and LoadLevel(1) or
		// LoadLevel(2) picks the level menu or the game.
		Engine.AddScene ("0_MainMenu", MainMenuScene);
		Engine.AddScene ("1_LevelMenu", LevelMenuScene);
		Engine.AddScene ("2_Game", GameScene);
		// Barrel must be added before City is built, since City's changeObje takes it from
		// Resources.Load at that moment.
		Engine.AddPrefab (new GameObject ("Barrel") { tag = "crashedItem" });
		Engine.AddPrefab (Car ());
		Engine.AddPrefab (City ());
	}

	static void MainMenuScene ()
	{
		MainCamera ();
		Ads ads = Make<Ads> ("Ads");
		ads.gameObject.AddComponent<AdSettings> ();
		ads.gameObject.AddComponent<StartAppBackPlugin> ();
		Make<MainMenu> ("MainMenu").damage = Make<Toggle> ("Damage");
		// Made inactive, so their components stay asleep, with no Awake or OnEnable, until
		// something sets them active.
		GameObject splash = Inactive<PanelSplash> ("PnlSplash").gameObject;
		GameObject loading = Inactive<PanelLoading> ("PnlLoading").gameObject;
		GameObject more = Make<Button> ("BtnMoreGames").gameObject;
		GameObject vote = Make<Button> ("BtnVoteGame").gameObject;
		GameObject count = new GameObject ("BtnNotificationCount");
		Child (count, "Text").AddComponent<Text> ();
		ExtendedButtonControls extended = Make<ExtendedButtonControls> ("ExtendedButtons");
		extended.ButtonsType = ExtendedButtonControls.ExtendedButtonType.Show;
		extended.ButtonsMode = ExtendedButtonControls.ExtendedButtonsMode.AllButtons;
		extended.PnlSplash = splash;
		extended.PnlLoading = loading;
		extended.BtnMoreGames = more;
		extended.BtnVoteGame = vote;
		extended.BtnNotificationCount = count;
		extended.NotificationSound = Clip ("notification", 1);
	}

	static void LevelMenuScene ()
	{
		MainCamera ();
		Make<Ads> ("Ads");
		Button[] levels = new Button[10];
		for (int i = 0; i < levels.Length; i++) {
			levels [i] = Make<Button> ("Level" + (i + 1));
			levels [i].gameObject.AddComponent<Image> ();
			levels [i].gameObject.AddComponent<ButtonControl> ();
			Child (levels [i].gameObject, "Text").AddComponent<Text> ().text = (i + 1).ToString ();
		}
		GameObject panel = Make<Image> ("LevelPanel").gameObject;
		Button left = Make<Button> ("Left"), right = Make<Button> ("Right");
		left.gameObject.AddComponent<Image> ();
		right.gameObject.AddComponent<Image> ();
		LevelMenuSystem menu = Make<LevelMenuSystem> ("LevelMenu");
		menu.LevelPanel = panel;
		menu.LevelButtons = levels;
		menu.LeftButton = left;
		menu.RightButton = right;
		menu.LvlPanelBg = Art ("LvlPanelBg");
		menu.LvlBtnActiveBg = Art ("LvlBtnActiveBg");
		menu.LvlBtnPlayedBg = Art ("LvlBtnPlayedBg");
		menu.LvlBtnDisableBg = Art ("LvlBtnDisableBg");
		menu.btnLeft = Art ("btnLeft");
		menu.btnRight = Art ("btnRight");
		menu.audioClip = Clip ("click", 0.2f);
	}

	static void GameScene ()
	{
		MainCamera ().gameObject.AddComponent<CamSmoothFollow> ();
		Make<Ads> ("Ads").transform.position = new Vector3 (100, 0, 50);
		PanelControl pause = Inactive<PanelControl> ("PauseMenu");
		pause.ClickClips = new[] { Clip ("pause1", 2), Clip ("pause2", 2) };
		PanelControl failed = Inactive<PanelControl> ("FailedMenu");
		failed.ClickClips = new[] { Clip ("failed1", 2), Clip ("failed2", 2) };
		GameObject next = Inactive<Image> ("NextLevelMenu").gameObject;
		GameObject outOfTime = Inactive<Image> ("OutOfTimeMenu").gameObject;
		GameObject finish = Inactive<Image> ("FinishMenu").gameObject;
		GameObject controls = Inactive<Image> ("Controls").gameObject;
		Image gear = Make<Image> ("Gear");
		// One object holds these five scripts, so a SendMessage to "game" reaches each of them
		// that defines the method.
		GameObject game = new GameObject ("game");
		game.AddComponent<GameInit> ();
		game.AddComponent<gameScript> ();
		panelControl panels = game.AddComponent<panelControl> ();
		panels.pauseMenu = pause.gameObject;
		panels.failedMenu = failed.gameObject;
		panels.nextLevelMenu = next;
		panels.outOftimeMenu = outOfTime;
		panels.finishMenu = finish;
		panels._controls = controls;
		UIControl ui = game.AddComponent<UIControl> ();
		ui.gearImage = gear;
		ui.gearSprite = new[] { Art ("gearDrive"), Art ("gearReverse") };
		game.AddComponent<cameraControl> ();
		Make<Direksiyon> ("Steering");
		Make<perfoms> ("Perfoms");
		screenshotScript screenshot = Make<screenshotScript> ("Screenshot");
		// The same Car prefab object fills all three slots; no copies are made here.
		GameObject car = (GameObject)Resources.Load ("Car");
		screenshot.car = new[] { car, car, car };
		screenshot.ps = screenshot.transform;
	}

	static GameObject City ()
	{
		GameObject city = new GameObject ("City");
		Child (city, "StartPoint", 0, 0, -20);
		GameObject finish = Child (city, "Finish", 0, 0, 40);
		finish.AddComponent<Finish> ();
		// A Collider box is centred on its object: with the city at the origin, the Finish box
		// spans x -3 to 3, y -2 to 2 and z 39 to 41.
		finish.AddComponent<Collider> ().size = new Vector3 (6, 4, 2);
		GameObject area = Child (city, "ParkingArea", 10, 0, 20);
		area.AddComponent<parkingArea> ();
		area.AddComponent<Collider> ().size = new Vector3 (4, 4, 6);
		GameObject barrels = Child (city, "Barrels", -5, 0, 0);
		barrels.AddComponent<changeObje> ().prefab = (GameObject)Resources.Load ("Barrel");
		// Barrel positions are local to Barrels, so with City at the origin they sit at (-5, 0, 5)
		// and (-5, 0, 10).
		Child (barrels, "BarrelA", 0, 0, 5);
		Child (barrels, "BarrelB", 0, 0, 10);
		return city;
	}

	static GameObject Car ()
	{
		GameObject car = new GameObject ("Car") { tag = "Car" };
		car.AddComponent<Collider> ().size = new Vector3 (2, 1.5f, 4);
		car.AddComponent<Rigidbody> ();
		CrashControl crash = car.AddComponent<CrashControl> ();
		crash.MaxCrashCount = 3;
		crash.impact = Clip ("impact", 1);
		car.AddComponent<carCrashed> ();
		Child (car, "Com", 0, 0.5f, 0).tag = "Com";
		Child (car, "backCam", 0, 0.5f, 0).tag = "backCam";
		// Four children, each named and tagged sensor, at x -1 or 1 and z -2 or 2: the corners of
		// the car's 2 by 4 box.
		for (int x = -1; x <= 1; x += 2)
			for (int z = -2; z <= 2; z += 4)
				Child (car, "sensor", x, 0, z).tag = "sensor";
		return car;
	}

	static Camera MainCamera ()
	{
		return new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
	}

	static T Make<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static T Inactive<T> (string name) where T : Component
	{
		T component = Make<T> (name);
		// Called while the scene is being built, so no component is live yet and none gets
		// OnDisable.
		component.gameObject.SetActive (false);
		return component;
	}

	static GameObject Child (GameObject parent, string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject child = new GameObject (name);
		// The parent setter keeps the world position, so the local offset is set only after
		// attaching.
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3 (x, y, z);
		return child;
	}

	static AudioClip Clip (string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	static Sprite Art (string name)
	{
		return new Sprite { name = name };
	}
}
