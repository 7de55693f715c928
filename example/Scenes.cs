/*
 * Registers a builder for each scene name with Host, so that loading "LevelSelect", "Garage" or
 * any "Map_<pack>_<level>" name runs the matching builder. Each builder first calls managers(),
 * which adds the shared managers only where none exists yet. It then makes the scene's objects
 * with make, add, many, tween and group, and fills in the fields the scripts read. After a build,
 * callers reach an object through find.
 */
using System;
using UnityEngine;

/// <summary>
/// The engine's part: builds the scenes the scripts expect, as the engine would load them from their
/// scene files, with their inspector values and their NGUI event wiring. Art is left out.
/// </summary>
public static class Scenes
{
	public static void register()
	{
		Host.scenes["LevelSelect"] = levelSelect;
		Host.scenes["Garage"] = garage;
		// Three packs of twelve levels give 36 map names, all built by the same map builder; pack
		// 2, level 5 gives "Map_2_5".
		for (int pack = 1; pack <= 3; pack++)
		{
			for (int level = 1; level <= 12; level++)
			{
				Host.scenes["Map_" + pack + "_" + level] = map;
			}
		}
	}

	/// <summary>
	/// Gives null when no object of type T exists, and keep relies on that to decide whether to add
	/// a manager.
	/// </summary>
	public static T find<T>() where T : Component
	{
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}

	private static GameObject make(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	private static T add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Calls create once for each index from 0 to count-1; many(3, f) fills the array with f(0),
	/// f(1) and f(2).
	/// </summary>
	private static T[] many<T>(int count, Func<int, T> create)
	{
		T[] items = new T[count];
		for (int i = 0; i < count; i++)
		{
			items[i] = create(i);
		}
		return items;
	}

	/// <summary>
	/// The tween's from is the object's local position at this call, so the object must be placed
	/// before it.
	/// </summary>
	private static TweenPosition tween(GameObject go, Vector3 to, float duration = 0.5f)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = to;
		tween.duration = duration;
		return tween;
	}

	/// <summary>
	/// Pairs a name with the objects whose tweens belong to it, for a TweenList's localTweens.
	/// </summary>
	private static TweenList.CustomNguiTween group(string name, params GameObject[] tweens)
	{
		return new TweenList.CustomNguiTween { name = name, tweens = tweens };
	}

	/// <summary>The managers every scene holds; one kept from an earlier scene stands for this scene's.</summary>
	private static void managers()
	{
		// The prefab carries the Transition component, which loads the scene and then runs
		// TransitionManager's end callback.
		keep<TransitionManager>(manager =>
		{
			manager.transitionPrefab = Host.Prefab("Transition");
			manager.transitionPrefab.AddComponent<Transition>();
		});
		keep<StoreManager>(manager => manager.failedPanel = Host.Prefab("FailedPanel"));
		// Web player builds get the web type; every other build gets mobile.
		keep<GameManager>(manager => manager.gameType = Application.isWebPlayer ? GameManager.GameType.web : GameManager.GameType.mobile);
		keep<AnalyticsManager>(manager => { });
		keep<CustomChartBoostManager>(manager => { });
	}

	/// <summary>
	/// Adds T on a new object named after the type, and runs setup, only when no T is found. An
	/// existing T, such as a persistent manager kept from the previous scene, is left as it is and
	/// setup does not run for it.
	/// </summary>
	private static void keep<T>(Action<T> setup) where T : MonoBehaviour, new()
	{
		if (find<T>() == null)
		{
			setup(add<T>(typeof(T).Name));
		}
	}

	private static void levelSelect()
	{
		managers();
		LevelSelect select = add<LevelSelect>("LevelSelect");
		select.packs = add<UITable>("Packs");
		for (int p = 0; p < 3; p++)
		{
			PackButton pack = add<PackButton>("Pack" + (p + 1), select.packs.transform);
			pack.prefix = new[] { "pack_lock_", "pack_", "pack_current_" };
			// Each pack gets three sprites named by its prefixes, in the order lock, normal,
			// current, and skins holds their GameObjects in the same order.
			pack.sprites = many(3, s => add<UISprite>(pack.prefix[s], pack.transform));
			pack.skins = Array.ConvertAll(pack.sprites, sprite => sprite.gameObject);
		}
		select.levels = add<UITable>("Levels");
		// Program clicks the first child of levels, so the order of creation here is the order of
		// the buttons.
		for (int l = 0; l < 12; l++)
		{
			StateButton level = add<StateButton>("Level" + (l + 1), select.levels.transform);
			level.label = add<UILabel>("Label", level.transform);
			level.lockSprite = make("Lock", level.transform);
			// These are the three objects that StateButton.setStars shows or hides by index.
			level.stars = many(3, s => make("Star" + (s + 1), level.transform));
		}
		// The cover moves to y 800 over 0.25 seconds, and select.tween1Complete runs when it
		// finishes.
		select.tween1 = tween(make("LevelsCover"), new Vector3(0f, 800f, 0f), 0.25f);
		select.tween1.AddOnFinished(new EventDelegate(select.tween1Complete));
	}

	private static void garage()
	{
		managers();
		Garage garage = add<Garage>("Garage");
		garage.mCamera = add<Camera>("GarageCamera").transform;
		garage.cars = many(5, i => make("Car" + (i + 1)));
		for (int i = 0; i < 5; i++)
		{
			// The cars stand 14 units apart on x; the fourth car (i 3) is at x 42.
			garage.cars[i].transform.position = new Vector3(14f * i, 0f, 10f);
		}
		garage.buyButton = add<UISprite>("BuyButton").gameObject;
		tween(garage.buyButton, new Vector3(0f, -200f, 0f));
		GameObject error = add<UILabel>("NotBoughtError").gameObject;
		tween(error, new Vector3(0f, 100f, 0f));
		add<TweenList>("Tweens").localTweens = new[] { group("ShowBuy", garage.buyButton), group("ShowError", error) };
	}

	private static void map()
	{
		managers();
		GameObject car = make("PlayerCar");
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		car.AddComponent<CarCollider>();
		MobileController1 controller = car.AddComponent<MobileController1>();
		// Of the four wheels only the first two steer, because ControllerBase sets the angle only
		// on steerWheels.
		controller.wheels = many(4, i => add<WheelCollider>("Wheel" + (i + 1), car.transform));
		controller.steerWheels = new[] { controller.wheels[0], controller.wheels[1] };

		ParkingManager parking = add<ParkingManager>("ParkingManager");
		parking.playerCar = car;
		parking.cinematicIntro = make("CinematicIntro");
		parking.arrowCarPrefab = Host.Prefab("ArrowCar");
		// Program moves the car onto each spot in turn; the second spot is turned 90 degrees about
		// y.
		parking.parkingSpotArray = many(2, i => make("ParkingSpot" + (i + 1)));
		parking.parkingSpotArray[0].transform.position = new Vector3(0f, 0f, 20f);
		parking.parkingSpotArray[1].transform.position = new Vector3(12f, 0f, 30f);
		parking.parkingSpotArray[1].transform.eulerAngles = new Vector3(0f, 90f, 0f);

		CameraManager cameras = add<CameraManager>("CameraManager");
		cameras.freeRig = add<TouchLookCam>("FreeCameraRig", cameras.transform);
		cameras.freeRig.target = car.transform;
		// The rig's first child is Pivot and Pivot's first child is the camera, the layout
		// CustomCameraRig.Awake reads by index.
		cameras.freeCamera = add<Camera>("FreeCamera", make("Pivot", cameras.freeRig.transform).transform).transform;
		cameras.lockCamera = add<Camera>("LockCamera", cameras.transform).transform;
		cameras.lockCamera.position = new Vector3(0f, 30f, 0f);
		cameras.animCamera = add<Camera>("AnimCamera", cameras.transform).transform;
		// With keys (0,0) and (1,1) the curve returns its input within 0..1, so 0.25 gives 0.25;
		// values outside are held at 0 or 1.
		cameras.cameraAnim = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));

		LevelUIManager ui = add<LevelUIManager>("UI Root");
		Transform root = ui.transform;
		ui.uiCamera = add<UICamera>("UICamera", root);
		// The labels are Time0 to Time2, and Program joins their texts with ':'.
		ui.timeLabel = many(3, i => add<UILabel>("Time" + i, root));
		ui.lifeHolder = many(3, i => make("Life" + (i + 1), root));
		ui.pausePanel = add<PausePanel>("PausePanel", root);
		CompletePanel complete = add<CompletePanel>("CompletePanel", root);
		complete.packLabel = add<UILabel>("PackLabel", complete.transform);
		complete.levelLabel = add<UILabel>("LevelLabel", complete.transform);
		complete.tweenStars = many(3, i => tween(make("Star" + (i + 1), complete.transform), new Vector3(100f * i, 0f, 0f)));
		ui.completePanel = complete.gameObject;
		FailPanel fail = add<FailPanel>("FailPanel", root);
		fail.packLabel = add<UILabel>("PackLabel", fail.transform);
		fail.levelLabel = add<UILabel>("LevelLabel", fail.transform);
		ui.failPanel = fail.gameObject;
		ui.endPanel = make("EndPanel", root);
		ui.hitCarSprite = add<UISprite>("HitCar", root).gameObject;
		ui.hudPanel = make("Hud", root);
		ui.introPanel = make("IntroPanel", root);
		ui.tutorialPanel = make("TutorialPanel", root);
		ui.freeCameraTut = make("FreeCameraTutorial", root);
		ui.cameraButton = add<UIToggle>("CameraButton", root);
		ui.carController = controller;
		// Enabling the tween makes it play from the scene's first frame and run
		// ui.startFlagComplete after one second.
		TweenPosition flag = tween(make("StartFlag", root), new Vector3(0f, 300f, 0f), 1f);
		flag.enabled = true;
		flag.AddOnFinished(new EventDelegate(ui.startFlagComplete));
		ui.startFlag = flag.gameObject;

		// The hit-car and complete-panel tweens run a callback when they finish; the fail and end
		// panel tweens have none.
		tween(ui.hitCarSprite, new Vector3(0f, 0f, 0f), 0.3f).AddOnFinished(new EventDelegate(ui.completeHitCar));
		tween(ui.completePanel, new Vector3(0f, 0f, 0f)).AddOnFinished(new EventDelegate(complete.animationComplete));
		tween(ui.failPanel, new Vector3(0f, 0f, 0f));
		tween(ui.endPanel, new Vector3(0f, 0f, 0f));
		add<TweenList>("Tweens", root).localTweens = new[] {
			group("CarHitStart", ui.hitCarSprite), group("CompletePanelShow", ui.completePanel),
			group("FailPanelShow", ui.failPanel), group("EndPanelShow", ui.endPanel) };

		add<PanButtonCamera>("CameraPanArea", ui.hudPanel.transform);
		// The gas, brake, shift stick and steering wheel under the HUD are set on the controller's
		// fields.
		controller.accButton = add<IsPressedButton>("GasPedal", ui.hudPanel.transform);
		controller.brakeButton = add<IsPressedButton>("BrakePedal", ui.hudPanel.transform);
		controller.shiftStick = add<ShiftStickButton>("ShiftStick", ui.hudPanel.transform);
		controller.wheelControllerScript = add<SteeringWheelScript>("SteeringWheel", ui.hudPanel.transform);
	}
}
