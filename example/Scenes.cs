// The example's scenes, built in code in place of the engine's scene files: just the objects that
// the scripts use, named as they find them and wired as their public fields expect.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Build index 0 is the splash, 1 the level menu, 2 the gameplay and 3 the main menu; Program
	/// loads index 0.
	/// </summary>
	public static void Register()
	{
		Engine.Register(0, Splash);
		Engine.Register(1, LevelMenu);
		Engine.Register(2, Gameplay);
		Engine.Register(3, MainMenu);
	}

	/// <summary>
	/// The parent is set before localPosition because setting a parent keeps the world position. In
	/// this order x, y and z end up relative to the parent, so Make("B", a, x: 1) sits one unit
	/// along x from a.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject(name);
		o.tag = tag;
		if (parent) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		// SetActive comes last. An inactive object also hides its children from GameObject.Find,
		// which matches only objects active in the hierarchy.
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// A UI object gets a RectTransform and the default tag. It is given no position, so when
	/// parented its world position stays where it was made, at the origin.
	/// </summary>
	static GameObject Ui(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name, typeof(RectTransform));
		if (parent) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// <summary>An object with a collider, that contacts and the pointer can reach.</summary>
	static GameObject Solid(string name, GameObject parent, string tag, float x, float y, float z, bool trigger = false)
	{
		// Solid goes through Make, so its position is relative to the parent too. The Collider is
		// what lets a Physics raycast hit the object, as the steering wheel's Rotation script
		// needs.
		var o = Make(name, parent, tag, true, x, y, z);
		o.AddComponent<Collider>().isTrigger = trigger;
		return o;
	}

	/// <summary>
	/// Returns the new component, so a field can be set on the same line.
	/// </summary>
	static T With<T>(GameObject o) where T : Component, new() => o.AddComponent<T>();

	static Animation Clips(GameObject o, params string[] names)
	{
		var a = o.AddComponent<Animation>();
		foreach (var n in names) a.AddClip(n, 1f);
		return a;
	}

	/// <summary>
	/// Every scene builds its own sound object with two audio sources: source gets no clip here and
	/// source1 holds the music. The effect clips are kept on the script's fields.
	/// </summary>
	static SoundManager Sound()
	{
		var o = Make("Game play Sound");
		var s = o.AddComponent<SoundManager>();
		s.source = o.AddComponent<AudioSource>();
		s.source1 = o.AddComponent<AudioSource>();
		s.source1.clip = new AudioClip("Music");
		s.buttonClip = new AudioClip("Click");
		s.horn = new AudioClip("Horn");
		s.gameoverclip = new AudioClip("GameOver");
		s.gamecompleteclip = new AudioClip("GameComplete");
		s.collision = new AudioClip("CraneMotor");
		s.carbreak = new AudioClip("CarBreak");
		s.trainSound = new AudioClip("Train");
		return s;
	}

	static void Splash()
	{
		Sound();
		With<SplashScreenScript>(Make("Splash"));
		// Constants is made only in the splash scene.
		With<Constants>(Make("Constants"));
	}

	static void MainMenu()
	{
		Sound();
		With<MainMenuScript>(Ui("MainMenu"));
	}

	static void LevelMenu()
	{
		Sound();
		// The ten level buttons are children of LevelMenu in order, so button i is child i - 1.
		// Each shows its normal sprite and has one child, Lock i.
		var menu = With<UI_LevelManager_Templete1>(Ui("LevelMenu"));
		menu.lockedPanel = Ui("LockedPanel", null, false);
		menu.levelNumbers = new GameObject[10];
		menu.NormalImages = new Sprite[10];
		menu.PressedImages = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			menu.NormalImages[i] = new Sprite("Level" + (i + 1));
			menu.PressedImages[i] = new Sprite("Level" + (i + 1) + "Pressed");
			menu.levelNumbers[i] = Ui("LevelButton" + (i + 1), menu.gameObject);
			With<Image>(menu.levelNumbers[i]).sprite = menu.NormalImages[i];
			Ui("Lock" + (i + 1), menu.levelNumbers[i]);
		}
		var selection = With<LevelSelectionScript>(Ui("LevelSelection"));
		selection.levelbtns = menu.levelNumbers;
		// Only Lock2 goes to levelbtnlocks, since it is child 0 of levelNumbers[1], the second
		// button.
		selection.levelbtnlocks = menu.levelNumbers[1].transform.GetChild(0).gameObject;
	}

	static void Gameplay()
	{
		var sound = Sound();
		// The gameplay music starts while the scene is built.
		sound.source1.Play();

		// The main camera, tagged MainCamera, sits 5 up and 10 back. It carries both follow
		// scripts, whose targets are set further down.
		var cam = Make("Main Camera", null, "MainCamera", true, 0, 5, -10);
		var camera = With<Camera>(cam);
		var follow = With<SmoothFollow>(cam);
		var followOld = With<SmoothFollowOld>(cam);

		// Dialogs and controls, named after the fields that hold them.
		var pause = Ui("PauseDialog", null, false);
		// The dialogs and most controls are built inactive, so GameObject.Find can't see them
		// until they are set active. Timer, Names, TapHere and Containers start active.
		var rateUs = Ui("RateUs", null, false);
		// The RateUs script sits on its own dialog, and its field points back at that object.
		With<RateUsScript>(rateUs).rateusdialoge = rateUs;
		var controlShift = Ui("ControlShift", null, false);
		var stopDialog = Ui("StopDialoge", null, false);
		var liftFromTrain = Ui("LiftFromTrain", null, false);
		var liftFromStation = Ui("LiftFromStation", null, false);
		var warning = Ui("Warning", null, false);
		var levelComplete = Ui("LevelComplete", null, false);
		// NextBtn is active itself but lies under the inactive LevelComplete, so it can only be
		// found once LevelComplete is shown.
		var nextBtn = Ui("NextBtn", levelComplete);
		var levelFail = Ui("LevelFail", null, false);
		var timeUp = Ui("TimeUp", null, false);
		var score = Ui("Score", null, false);
		With<Text>(score);
		var timerText = Ui("Timer");
		With<Text>(timerText);
		With<Image>(Ui("Names"));
		var trainControl = Ui("TrainControls", null, false);
		With<Slider>(Ui("Slider", trainControl));
		var horn = Ui("Horn", null, false);
		var craneControls = Ui("CraneControls", null, false);
		// All three crane sliders start at 0.5.
		foreach (var n in new[] { "RotateCrane", "LiftUpCrane", "ExtendCraneBaar" }) With<Slider>(Ui(n, craneControls)).value = 0.5f;
		var accelerate = Ui("Accelerate", null, false);
		var craneBreak = Ui("CraneBreak", null, false);
		var gearUp = Ui("GearUp", null, false);
		var gearDown = Ui("GearDown", null, false);
		var gearNeutral = Ui("GearNeutral", null, false);
		var dashboard = Ui("Dashboard", null, false);
		var containers = Make("Containers");
		var tapHere = Ui("TapHere");
		With<ImageFadeInOut>(tapHere).taphere = With<Image>(tapHere);

		var timer = With<Timer>(Make("TimerEmptyObject"));
		timer.text = timerText;
		var complete = With<GameCompleteScript>(Make("GameCompCond"));
		complete.levelcomp = levelComplete;
		complete.levelfail = levelFail;
		complete.timeup = timeUp;
		complete.warning = warning;
		complete.NextBtn = nextBtn;
		complete.timer = timerText;
		complete.score = score;

		var control = With<GameController>(Make("GameController"));
		control.pausedialog = pause;
		control.rateusdialoge = rateUs;
		control.gearup = gearUp;
		control.geardown = gearDown;
		control.gearNeutral = gearNeutral;
		control.controlshift = controlShift;
		control.stopdialoge = stopDialog;
		control.liftFromtrain = liftFromTrain;
		control.liftFromStation = liftFromStation;
		control.horn = horn;

		// The train: the Engine, then nine wagons of seven parts each.
		var train = Make("Train", null, "Untagged", true, -20, 0, 0);
		// The train's speed script sits on the Train parent. The Engine is made first, so it is
		// child 0, which is the follow camera's target below.
		With<TrainSpeedController>(train);
		With<hoMove>(Solid("Engine", train, "engine", 0, 0, 0));
		for (int i = 1; i <= 9; i++)
		{
			// Wagon i sits 3i units behind the Engine along z, from -3 for Wagon1 to -27 for
			// Wagon9.
			var wagon = Solid("Wagon" + i, train, "bogi", 0, 0, -3 * i);
			With<hoMove>(wagon);
			for (int j = 1; j <= 7; j++) Make("Wagon" + i + "Part" + j, wagon);
		}

		// The crane: upper part, bar, extending bar, and the hook that carries a container.
		var crane = Make("Crane", null, "Untagged", true, 0, 0, 40);
		var craneWork = With<craneworking>(crane);
		// The crane parts nest: upper part, bar, extending bar, then hook. Turning or moving one
		// part carries all those below it, and the upper part stands 5 above the crane's base.
		craneWork.CraneUperPart = Make("CraneUpperPart", crane, "Untagged", true, 0, 5, 0);
		craneWork.CraneUperBar = Make("CraneBar", craneWork.CraneUperPart);
		// The bar is tilted by -5 degrees about x, so the extending bar and hook hang from that
		// tilted frame.
		craneWork.CraneUperBar.transform.localRotation = Quaternion.Euler(-5, 0, 0);
		craneWork.craneextendedbaar = Make("CraneExtendBar", craneWork.CraneUperBar, "Untagged", true, 0, -2.5f, 0);
		// One inactive arrow object serves both as hook.arrow and, through its ArrowScript, as
		// hook.arrw.
		var arrow = Make("Arrow", null, "Untagged", false);
		var hook = With<CraneObjectives>(Solid("Hook", craneWork.craneextendedbaar, "Untagged", 0, -1, 0));
		hook.arrow = arrow;
		hook.arrw = With<ArrowScript>(arrow);
		hook.gamecompscript = complete;
		hook.trainControl = trainControl;
		hook.cranecontrollerbox = craneControls;
		hook.hornbtn = horn;
		hook.accelerate = accelerate;
		hook.craneBreak = craneBreak;
		hook.gearN = gearNeutral;
		hook.gearF = gearUp;
		hook.gearR = gearDown;
		hook.controlShift = controlShift;
		hook.crane = crane;
		hook.smoothFollowScript = follow;
		hook.smoothFollowOldScript = followOld;
		// ParkPoint1 starts shown for levels 3, 5 and 9; level 6 shows its own from ParkPoint4.
		var parks = new GameObject[7];
		// Creation order is the order in which GameObject.Find and FindGameObjectWithTag search,
		// and both take the first active match, so points 4 to 6 come before 1 to 3. parks[0]
		// stays empty, so ParkPoint i sits at index i, at x = 10i.
		foreach (int i in new[] { 4, 5, 6, 1, 2, 3 })
		{
			parks[i] = Solid("ParkPoint" + i, null, "park", 10 * i, 0, 60);
			// LevelNo is read from PlayerPrefs while the scene is built, so it must be set before
			// scene 2 loads. Every point other than ParkPoint1 starts inactive.
			parks[i].SetActive(i == 1 && PlayerPrefs.GetInt("LevelNo") != 6);
			// Each point's trigger zone is its child, so the zone is hidden along with its point.
			// The two marks are plain children of the zone.
			var zone = Solid("ParkZone" + i, parks[i], "park1", 0, 0, 0, true);
			Make("ParkZone" + i + "Mark1", zone);
			Make("ParkZone" + i + "Mark2", zone);
		}
		(hook.parkpoit1, hook.parkpoit2, hook.parkpoit3, hook.parkpoit4, hook.parkpoit5, hook.parkpoit6) = (parks[1], parks[2], parks[3], parks[4], parks[5], parks[6]);
		var containerObjects = new GameObject[3];
		// The three containers stand at x 0, 5 and 10, z 50, tagged hook, with no parent.
		for (int i = 0; i < 3; i++) With<containerWorking>(containerObjects[i] = Solid("Container" + (i + 1), null, "hook", 5 * i, 0, 50));

		var manager = With<LevelManager>(Make("LevelManager"));
		// Level1 to Level10 are inactive children of LevelManager, so level n is child n - 1.
		for (int i = 1; i <= 10; i++) Make("Level" + i, manager.gameObject, "Untagged", false);
		manager.smoothFollowScript = follow;
		manager.smoothFollowOldScript = followOld;
		manager.trainhornbtn = horn;
		manager.trainControl = trainControl;
		manager.cranecontrollerbox = craneControls;
		manager.accelerate = accelerate;
		manager.craneBreak = craneBreak;
		manager.gearN = gearNeutral;
		(manager.container1, manager.container2, manager.container3) = (containerObjects[0], containerObjects[1], containerObjects[2]);
		manager.liftFromStation = liftFromStation;
		manager.containers = containers;

		// Both triggers stand on the train's line at x = -20, ahead of it along z. A train moving
		// forward meets the speed warning at 80 before the stopper at 100.
		var stopper = With<stopTrainScript>(Solid("Stopper", null, "Untagged", -20, 0, 100, true));
		stopper.train = train;
		stopper.smoothFollowScript = follow;
		stopper.smoothFollowOldScript = followOld;
		stopper.hornbtn = horn;
		stopper.trainControl = trainControl;
		stopper.cranecontrollerbox = craneControls;
		stopper.accelerate = accelerate;
		stopper.craneBreak = craneBreak;
		stopper.gearN = gearNeutral;
		stopper.warningdialoge = warning;
		stopper.controlShift = controlShift;
		With<SpeedwarningScript>(Solid("SpeedWarning", null, "Untagged", -20, 0, 80, true)).warningdialoge = warning;

		var vehicles = With<vehicleManager>(Make("VehicleManager"));
		vehicles.crane = crane;
		vehicles.train = train;

		// The tow truck, the Maincar: child 1 carries the TowUp clip, whose end event sets towupanim.
		var tow = Solid("Tow_Truck", null, "Maincar", 20, 0, 20);
		// TowCabin is made first, so TowLift is the tow truck's child 1.
		Make("TowCabin", tow);
		var towLift = Make("TowLift", tow);
		With<Animation>(towLift).AddClip("TowUp", 1f, 1f, "setAnimbool");
		With<TowTruckAnim>(towLift);
		With<Rigidbody>(tow).mass = 1500f;
		With<Animation>(tow);
		var moving = With<CarMoving>(tow);
		moving.wheelarray = new GameObject[4];
		moving.wheelcollider = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Each wheel object holds its tyre as a child. The wheel colliders are separate
			// children of the truck, in the same order from 1 to 4.
			Make("TowTyre" + (i + 1), moving.wheelarray[i] = Make("TowWheel" + (i + 1), tow));
			With<WheelCollider>(moving.wheelcollider[i] = Make("TowWheelCollider" + (i + 1), tow));
		}
		// The lights and the back camera pointer start inactive.
		moving.backlight = Make("BackLight", tow, "Untagged", false);
		moving.reverselight = Make("ReverseLight", tow, "Untagged", false);
		moving.headlight = Make("HeadLight", tow, "Untagged", false);
		moving.BackCameraPointer = Make("BackCameraPointer", tow, "Untagged", false, 0, 3, 8);
		// Tagged so that Camera.main finds it while the main camera is off.
		moving.internalcm = With<Camera>(Make("TowInsideCamera", tow, "MainCamera"));
		moving.internalcm.enabled = false;
		var towing = With<TowtruckWorking>(tow);
		// SmoothFollow follows the train's Engine, and SmoothFollowOld follows the crane hook.
		follow.SetTarget(train.transform.GetChild(0));
		followOld.SetTarget(hook.transform);

		var camButton = With<InternalCamScript>(Ui("CamButton"));
		camButton.MainCam = cam;
		// The internal, left and right camera points ride on the tow truck, 2 up, with the side
		// points 3 units to either side.
		camButton.intrnalCm = Make("InternalCamPoint", tow, "Untagged", true, 0, 2, 1);
		camButton.leftCam = Make("LeftCam", tow, "Untagged", true, -3, 2, 0);
		camButton.RightCam = Make("RightCam", tow, "Untagged", true, 3, 2, 0);
		camButton.dashboard = dashboard;
		camButton.racebtn = accelerate;
		// Rotation looks up the tags Maincar and GamePlay when it starts, so the tow truck and the
		// lifter must both be active in the hierarchy then.
		With<Rotation>(Solid("SteeringWheel", null, "Untagged", -50, -25, 0));

		// The pedal vehicle's controls, which CarController finds, moves and hits by name.
		Solid("Gas", null, "Untagged", 30, -25, 0);
		// Gas, Break, the gear and the up, down and cambutton objects sit at y -25 to -30, apart
		// from the rest of the scene.
		Solid("Break", null, "Untagged", 20, -25, 0);
		var gear = Make("gear", null, "Untagged", true, 25, -30, 0);
		// The gear lever carries the GearUpAnimation and GearDownAnimation clips, and Gear_Base is
		// its sibling under gear.
		Clips(Solid("Gearlevel", gear, "Untagged", 0, 0, 0), "GearUpAnimation", "GearDownAnimation");
		Make("Gear_Base", gear);
		var up = Solid("up", null, "Untagged", -40, -25, 0);
		var down = Solid("down", null, "Untagged", -35, -25, 0);
		// Only up shows at first; down starts inactive.
		down.SetActive(false);
		Solid("cambutton", null, "Untagged", -30, -25, 0);

		// CarParking is a trigger at x 60, z 20, and it also carries CarParkingScript further
		// down.
		var parking = Solid("CarParking", null, "Untagged", 60, 0, 20, true);
		var aeroPlane = Solid("AeroPlane", null, "PLAN", -60, 0, 30);
		Clips(aeroPlane, "open");
		Solid("PlanArea", null, "PlanArea", -60, 0, 20, true);
		Solid("Body", null, "body", -70, 0, 30);
		Solid("Obstacle", null, "Collider", -80, 0, 30);
		var carArrow = With<ArrowScript>(Make("CarArrow"));
		var towArrow = With<ArrowScript>(Make("TowArrow"));
		var lifterArrow = With<ArrowScript>(Make("LifterArrow"));

		var truck = Solid("Truck", null, "loaderTruck", 40, 0, 40);
		var trailer = Make("Trailer", truck, "Untagged", true, 0, 1, -4);
		// The trailer and its upper trigger are children of the truck, so they move with it. The
		// cars' trailerUperObject points to this trigger.
		var trailerUpper = Solid("TrailerUpper", truck, "trailerUperCollider", 0, 2, -4, true);

		// The lifter, a pedal vehicle with a lift; its crash message goes to the GamePlay tag.
		var lifter = Solid("Lifter", null, "GamePlay", 0, 0, 20);
		// The lifter's tool is a collider 1 up and 3 ahead of the lifter, tagged LifterTool.
		Solid("LifterTool", lifter, "LifterTool", 0, 1, 3);
		Clips(lifter, "up", "Down", "normal");
		With<Rigidbody>(lifter).mass = 1000f;
		With<AudioSource>(lifter);
		var lifterWork = With<LifterWorking>(lifter);
		var pedals = With<CarController>(lifter);
		// Each wheel transform gets its own WheelCollider; the tyres and the two disks are plain
		// children.
		pedals.wheels = new Transform[4];
		pedals.tyre = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			pedals.wheels[i] = Make("LifterWheel" + (i + 1), lifter).transform;
			With<WheelCollider>(pedals.wheels[i].gameObject);
			pedals.tyre[i] = Make("LifterTyre" + (i + 1), lifter).transform;
		}
		pedals.frdisks = new[] { Make("LifterDisk1", lifter).transform, Make("LifterDisk2", lifter).transform };
		pedals.hcamera = camera;
		pedals.internalcamera = With<Camera>(Make("LifterCamera", lifter));
		// The lifter's horn is a collider in the control row, and it plays the horn clip of the
		// scene's sound object.
		pedals.hornButton = Solid("LifterHorn", null, "Untagged", -25, -25, 0);
		pedals.hornSound = sound.horn;
		pedals.crashsound = new AudioClip("Crash");
		pedals.enginePower = 100f;
		pedals.isGameStart = true;

		// The cars to rescue; Car2 appears when Car1 is done, but on the parking levels 5 and 10,
		// where the lifter takes both, it stands from the start.
		var cars = new CarworkingwithTrailer[2];
		for (int i = 0; i < 2; i++)
		{
			string name = "Car" + (i + 1);
			// Car1 and Car2 stand at x 30 and 40, z 30, each with trigger doors one unit to its
			// left and right.
			var car = Solid(name, null, "Boats", 30 + 10 * i, 0, 30);
			Solid(name + "LeftDoor", car, "leftdoor", -1, 0, 0, true);
			Solid(name + "RightDoor", car, "rightdoor", 1, 0, 0, true);
			With<Rigidbody>(car).mass = 200f;
			cars[i] = With<CarworkingwithTrailer>(car);
			// car holds the car's number, 1 or 2.
			cars[i].car = i + 1;
		}
		// Both cars get the same links, so car2 points to Car2 even on Car2's own script.
		foreach (var c in cars)
		{
			c.trailer = trailer;
			c.car2 = cars[1].gameObject;
			c.lifter = lifter;
			c.Towtruck = tow;
			(c.gearup, c.geardown, c.gearneutral) = (gearUp, gearDown, gearNeutral);
			(c.animationupbtn, c.animationdownbtn) = (up, down);
			c.carparkingpoint = parking;
			c.maincam = cam;
			c.smoothFollowScript = follow;
			(c.cararrow, c.towarrow) = (carArrow, towArrow);
			c.trailerUperObject = trailerUpper;
		}
		cars[1].gameObject.SetActive(PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10);
		// The tow truck is linked only to Car1, while the lifter is linked to both cars.
		towing.car1 = cars[0].gameObject;

		lifterWork.car1 = cars[0].gameObject;
		lifterWork.car2 = cars[1].gameObject;
		lifterWork.warningdialoge = warning;
		lifterWork.AeroPlane = aeroPlane;
		lifterWork.arrow = lifterArrow;
		lifterWork.carparkingpoint = parking;

		// The parking script sits on the CarParking trigger itself.
		var parkingScript = With<CarParkingScript>(parking);
		parkingScript.car1 = cars[0].gameObject;
		parkingScript.car2 = cars[1].gameObject;
		parkingScript.lifterarrow = lifterArrow;
		parkingScript.arrow = carArrow;
		(parkingScript.animationupbtn, parkingScript.animationdownbtn) = (up, down);
		(parkingScript.gearup, parkingScript.geardown, parkingScript.gearneutral) = (gearUp, gearDown, gearNeutral);
		parkingScript.MainCam = cam;
		parkingScript.smoothFollowScript = follow;

		// The lift buttons are linked to both the lifter's and the tow truck's scripts, and to the
		// up and down controls.
		var liftButtons = With<LifterAnimation>(Ui("LiftButtons"));
		liftButtons.lift = lifterWork;
		liftButtons.tow = towing;
		(liftButtons.lifterup, liftButtons.lifterdown) = (up, down);

		// Effects.
		var lights = With<PoliceLightsblinking>(Make("PoliceLights"));
		// Red and Blue are children of the PoliceLights object.
		lights.red = Make("Red", lights.gameObject);
		lights.blue = Make("Blue", lights.gameObject);
		With<RotationHelper>(Make("Fan"));
	}
}
