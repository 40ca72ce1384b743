// The player's part of the engine: builds each scene's objects with the game's components and wires
// the fields that the inspector would wire. Art is a blank placeholder: clips, animator controllers
// and materials are plain named objects.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the level table and one build method per scene; each method makes the scene's objects with
/// Make and its helpers and fills the public fields the components read.
/// </summary>
public static class Scenes
{
	// ItemPicker's order: the tool names equal the task names.
	public static readonly string[] Tools = { "Wheel", "Paint", "Engine", "Sticker", "Light", "Hammer" };
	/// <summary>
	/// Ten levels, one per Level button in MainMenu; each lists two to six tool names, and six is
	/// the number of task rows and checks that Game makes.
	/// </summary>
	public static readonly string[][] LevelTasks = {
		new[] { "Wheel", "Paint" },
		new[] { "Light", "Sticker" },
		new[] { "Engine", "Hammer" },
		new[] { "Wheel", "Light", "Paint" },
		new[] { "Sticker", "Engine", "Hammer" },
		new[] { "Paint", "Wheel", "Light" },
		new[] { "Hammer", "Sticker", "Engine", "Wheel" },
		new[] { "Light", "Paint", "Hammer", "Sticker" },
		new[] { "Engine", "Wheel", "Light", "Paint" },
		new[] { "Wheel", "Paint", "Engine", "Sticker", "Light", "Hammer" },
	};

	/// <summary>
	/// Called after Engine.Reset, which clears the table; Player then loads Splash first.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Splash", Splash);
		Engine.RegisterScene("Loading", () => Make("Spinner").AddComponent<LoadingAnim>());
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("Game", Game);
		Engine.RegisterScene("AdsTestScene", AdsTestScene);
		Engine.RegisterScene("PELSALIAInGameLoading", () => Make("InGameLoading").AddComponent<PELSALIAInGameLoading>());
	}

	/// <summary>
	/// Splash is the only scene that adds GameController, SounController and AdInitializer; its
	/// PELSALIAStartLoading then hands on to Loading.
	/// </summary>
	static void Splash()
	{
		GameObject manager = Make("GameManager");
		manager.AddComponent<GameController>();
		manager.AddComponent<AudioSource>();
		SounController sound = manager.AddComponent<SounController>();
		sound.MainMeue = Named<AudioClip>("MainMenu");
		sound.ButtonClick = Named<AudioClip>("ButtonClick");
		sound.levelcomplete = Named<AudioClip>("LevelComplete");
		sound.levelFail = Named<AudioClip>("LevelFail");
		sound.wheel = Named<AudioClip>("Wheel");
		sound.Paint = Named<AudioClip>("Paint");
		sound.engine = Named<AudioClip>("Engine");
		sound.Hammer = Named<AudioClip>("Hammer");
		sound.light = Named<AudioClip>("Light");
		sound.Sticker = Named<AudioClip>("Sticker");
		manager.AddComponent<AdInitializer>();
		Make("Splash").AddComponent<PELSALIAStartLoading>().SceneToLoad = "Loading";
	}

	/// <summary>
	/// Every panel starts inactive from Panel; only MainMenuPanel is switched on.
	/// </summary>
	static void MainMenu()
	{
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<MainMenuHandler>();
		canvas.AddComponent<MainMenuButtons>();
		canvas.AddComponent<MainMenuBackHandler>().ShowBannerInThisScene = true;
		LevelSelection levels = canvas.AddComponent<LevelSelection>();
		levels.MainMenu = Panel("MainMenuPanel", canvas, "PlayButton", "MoreAppsButton", "RateUsButton", "SettingsButton", "AdsTestButton");
		levels.MainMenu.SetActive(true);
		levels.levelSelectionMenu = Panel("LevelPanel", canvas);
		// Level1 to Level10 each get an active Lock child, so LevelLock[i] is the lock of
		// ALlLevels[i].
		levels.ALlLevels = Enumerable.Range(1, 10).Select(i => Button("Level" + i, levels.levelSelectionMenu)).ToArray();
		levels.LevelLock = levels.ALlLevels.Select(l => Make("Lock", l)).ToArray();
		Button("BackButton", levels.levelSelectionMenu);
		levels.setting = Panel("SettingsPanel", canvas, "FacebookButton", "TwitterButton", "CloseButton");
		// The loading overlay starts hidden.
		levels.Loading = Make("Loading", canvas, false);
		levels.Loading.AddComponent<LoadingfromMenu>();
	}

	/// <summary>
	/// Builds the UI first, then the managers, camera, players, car, task spots and the ten levels,
	/// wiring each field from objects made earlier in this method.
	/// </summary>
	static void Game()
	{
		GameObject canvas = Make("Canvas");
		InGameUIClicks clicks = canvas.AddComponent<InGameUIClicks>();
		clicks.levelobjective = Panel("ObjectivePanel", canvas, "OkButton");
		Text objective = Make("ObjectiveText", clicks.levelobjective).AddComponent<Text>();
		clicks.Joystick = Make("Joystick", canvas);
		clicks.Joystick.AddComponent<Image>();
		clicks.OkPress = new[] { Button("PauseButton", canvas), Button("TaskButton", canvas) };
		clicks.taskPanel = Panel("TaskPanel", canvas);
		// Six hidden rows with Text; each level takes as many of the first rows as it has tasks,
		// so all levels share the same rows and checks.
		GameObject[] rows = Enumerable.Range(1, 6).Select(i => Make("Task" + i, clicks.taskPanel, false)).ToArray();
		foreach (GameObject row in rows) row.AddComponent<Text>();
		clicks.checks = Enumerable.Range(1, 6).Select(i => Make("Check" + i, clicks.taskPanel, false)).ToArray();
		clicks.TaskStatus = Make("TaskStatus", canvas, false);
		GameObject message = Make("MessagePanel", canvas, false);
		Text messageText = Make("MessageText", message).AddComponent<Text>();
		GameObject working = Panel("TaskWorkingPanel", canvas, "StartButton");
		Image taskBar = Make("TaskBar", working).AddComponent<Image>();
		// The task bar starts empty; an Image otherwise starts full.
		taskBar.fillAmount = 0;
		Image timerBar = Make("TimerBar", canvas).AddComponent<Image>();
		clicks.LevelPause = Panel("LevelPause", canvas, "ResumeButton", "HomeButton");
		clicks.LevelFail = Panel("LevelFail", canvas, "ReplayButton", "HomeButton");
		clicks.LevelComplete = Panel("LevelComplete", canvas, "NextButton", "ReplayButton", "HomeButton");
		clicks.rateUsPop = Panel("RateUs", canvas, "YesButton", "NoButton");
		// Tool buttons are named from Tools, WheelButton to HammerButton.
		GameObject toolMenu = Panel("ToolMenu", canvas, Tools.Select(t => t + "Button").ToArray());
		clicks.Loading = Make("Loading", canvas, false);
		clicks.Loading.AddComponent<LoadingGamePlay>();

		// GameSceneManager opens the level before the others look it up.
		GameMission mission = Make("GameMission").AddComponent<GameMission>();
		// The manager and the timer get the same panel objects as InGameUIClicks, so either one
		// opens the panel the others see.
		GameSceneManager manager = Make("GameSceneManager").AddComponent<GameSceneManager>();
		manager.LevelComplete = clicks.LevelComplete;
		manager.RateUs = clicks.rateUsPop;
		TimeSlider timer = Make("TimeSlider").AddComponent<TimeSlider>();
		timer.TimerBar = timerBar;
		timer.LevelFail = clicks.LevelFail;
		timer.inGameClicks = clicks;

		// Tagged MainCamera and placed above and behind the origin, so Show lists its position.
		GameObject mainCamera = Make("Main Camera", null, true, "MainCamera");
		mainCamera.transform.position = new Vector3(0, 8, -10);
		mainCamera.AddComponent<Camera>();
		clicks.CameraAudio = mainCamera.AddComponent<AudioSource>();
		FollowPlayer follow = mainCamera.AddComponent<FollowPlayer>();

		// The Player tag and a Collider: Engine.Trigger sends a message to one side only when the
		// other side has a Collider.
		GameObject player = Make("Player", null, true, "Player");
		player.AddComponent<Collider>();
		player.AddComponent<Rigidbody>();
		player.AddComponent<Animator>();
		ItemPicker picker = player.AddComponent<ItemPicker>();
		follow.player = player;
		// One hidden child per tool, in Tools order, so ItemPicker and AtivateItems use the same
		// indexes.
		picker.items = Tools.Select(t => Make(t, player, false)).ToArray();

		// Starts hidden, and Trigger ignores inactive objects until it is switched on.
		GameObject second = Make("SecondPlayer", null, false);
		second.AddComponent<Rigidbody>();
		second.AddComponent<AtivateItems>().items = Tools.Select(t => Make(t, second, false)).ToArray();
		// This Dummy marker is shared by ItemPicker, SetPlayerPosition and every level.
		GameObject marker = Make("Marker", null, true, "Dummy");
		marker.AddComponent<Collider>();
		GameObject toolBox = Make("ToolBox");
		// The tool box sits at x -5; "enter Player ToolBox" sends OnTriggerEnter to its
		// ChangeAnimOnTrigger, which holds the tool menu.
		toolBox.transform.position = new Vector3(-5, 0, 0);
		toolBox.AddComponent<Collider>();
		toolBox.AddComponent<MeshRenderer>().material = Named<Material>("ToolBox");
		toolBox.AddComponent<ChangeAnimOnTrigger>().toolMenu = toolMenu;

		GameObject car = Make("Car");
		// Named makes a new Material on each call, so the body and doors share the name CarPaint
		// but not the object.
		GameObject[] carParts = { Part("CarBody", car, "CarPaint"), Part("CarDoors", car, "CarPaint") };
		GameObject plate = Part("Plate", car, "OldPlate");
		GameObject carLights = Make("CarLights", car, false);
		carLights.AddComponent<Light>();
		// PaintLight is a hidden root, not a child of the car.
		GameObject paintLight = Make("PaintLight", null, false);
		paintLight.AddComponent<Light>();

		// Each spot is a child of TaskSpots placed on the ground plane, for example WheelSpot at
		// (3, 0, 2).
		SetPlayerPosition spots = Make("TaskSpots").AddComponent<SetPlayerPosition>();
		spots.Dummy = marker;
		spots.playerPosWithCar = new[] { Spot("WheelSpot", spots, 3, 2) };
		spots.painting = Spot("PaintSpot", spots, 3, -2);
		spots.engine = Spot("EngineSpot", spots, 0, 4);
		spots.Sticker = Spot("StickerSpot", spots, 0, -4);
		spots.CarLight = Spot("LightSpot", spots, -3, 2);
		spots.hammer = Spot("HammerSpot", spots, -3, -2);

		picker.dummy = marker;
		picker.taskMsgPanel = message;
		picker.Msgtext = messageText;
		// Five hidden cameras tagged Other, in this order, which differs from Tools' order and has
		// none for Hammer.
		picker.Cameras = new[] { "EngineCamera", "StickerCamera", "WheelCamera", "PaintCamera", "LightCamera" }.Select(TaskCamera).ToArray();
		picker.StarttaskButton = working;
		picker.JoyeStick = clicks.Joystick;
		picker.engine = Make("EngineHood", car);
		// Anim and Anim1 are the same Animator, on a hidden holder.
		picker.Anim = picker.Anim1 = Controller("Idle");
		picker.Pickup = Controller("Pickup");
		picker.PickupAnim = Make("PickupAnim", player, false);
		picker.Looktarget = car;
		picker.SecondPlayer = second;
		picker.Plate = plate;
		picker.material = Named<Material>("NewPlate");

		StartTaskTimer task = Make("TaskTimer").AddComponent<StartTaskTimer>();
		task.TaskSlider = taskBar;
		task.taskbartext = messageText;
		task.Camera = mainCamera;
		task.car = carParts;
		task.Lights = carLights;
		task.taskMsgPanel = message;
		task.PaintLight = paintLight;
		task.Plate = plate;

		// Level1 to Level10 are hidden children of GameMission, added to gameLevels in order, so
		// gameLevels[i] is level i + 1.
		for (int i = 0; i < LevelTasks.Length; i++)
		{
			LevelOrganizer level = Make("Level" + (i + 1), mission.gameObject, false).AddComponent<LevelOrganizer>();
			string[] tasks = LevelTasks[i];
			level.objective = objective;
			// For level 1 this is "Level 1: repair the car (Wheel, Paint)", written to the
			// objective text that all levels share.
			level.LevelObjective = "Level " + (i + 1) + ": repair the car (" + string.Join(", ", tasks) + ")";
			level.LevelTasks = tasks;
			level.taskList = rows.Take(tasks.Length).ToArray();
			level.TaskCompCheck = clicks.checks.Take(tasks.Length).ToArray();
			level.taskWorkingPanel = working;
			// 15 s per task: level 1 gets 30 s and level 10 gets 90 s.
			level.LevelTime = 15 * tasks.Length;
			level.joystick = clicks.Joystick;
			level.dummy = marker;
			level.Secondplayer = second;
			level.FirstPlayer = player;
			mission.gameLevels.Add(level);
		}

		Make("BackHandler").AddComponent<GamePlaySceneBackHandler>().BackSceneName = "MainMenu";
		GameObject mapCamera = Make("MapCamera");
		// Orthographic, so Show prints its size (5 by default) and its rotation.
		mapCamera.AddComponent<Camera>().orthographic = true;
		mapCamera.AddComponent<TouchCamera>();
	}

	static void AdsTestScene()
	{
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<AdsTestSceneHandler>();
		canvas.AddComponent<SelectionScreenBackHandler>().ShowBannerInThisScene = true;
		Button("BackButton", canvas);
	}

	/// <summary>
	/// The defaults give an active, untagged root, and the next LoadScene destroys roots unless
	/// they are kept.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// A placeholder asset: a new object whose only setting is its name.
	/// </summary>
	static T Named<T>(string name) where T : Object, new()
	{
		return new T { name = name };
	}

	static GameObject Button(string name, GameObject parent)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<Button>();
		return o;
	}

	// An inactive panel holding its buttons.
	static GameObject Panel(string name, GameObject parent, params string[] buttons)
	{
		GameObject panel = Make(name, parent, false);
		// The buttons themselves are active and appear once their panel is switched on.
		foreach (string b in buttons) Button(b, panel);
		return panel;
	}

	static GameObject Part(string name, GameObject parent, string material)
	{
		GameObject o = Make(name, parent);
		o.AddComponent<MeshRenderer>().material = Named<Material>(material);
		return o;
	}

	/// <summary>
	/// The parent is given as a component, and the spot is hung on that component's object.
	/// </summary>
	static GameObject Spot(string name, Component parent, float x, float z)
	{
		GameObject o = Make(name, parent.gameObject);
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	static GameObject TaskCamera(string name)
	{
		GameObject o = Make(name, null, false, "Other");
		o.AddComponent<Camera>();
		return o;
	}

	static Animator Controller(string name)
	{
		// The holder is a hidden root named with Animation added, for example IdleAnimation for
		// the controller Idle.
		Animator a = Make(name + "Animation", null, false).AddComponent<Animator>();
		a.runtimeAnimatorController = Named<RuntimeAnimatorController>(name);
		return a;
	}
}
