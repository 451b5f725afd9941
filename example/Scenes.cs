// The game's two scenes, built from its own components as the Unity editor scenes would hold them:
// scene 0, the splash, and scene 1, the garden with every manager and window, wired as an inspector
// wires them. Scene files are engine assets; art is blank.
using System;
using Google2u;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using ZenmeNo;
using static Kit;

/// <summary>
/// Holds the two scene builders. Register passes them to Host.RegisterScene as build methods for
/// indexes 0 and 1. The garden's construction is handed to a fresh GardenBuilder each time.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the prefabs the game loads and the two scenes, by build index.</summary>
	public static void Register()
	{
		// Prefabs are registered before any scene, because the garden builder reads Prefabs'
		// layers and prefabs (ChichenLayer, InteractableLayer, GoldCoin, BreakablePot,
		// GameParticles and more) while it runs.
		Prefabs.Register();
		// Clears the debug room kept in a static field from any earlier registration. LoadRoom's
		// null check then starts out false, so the first Load room press only instantiates and
		// does not try to remove and destroy an earlier room.
		GardenBuilder.Room = null;
		// The splash is index 0, the scene loaded first. The garden is index 1.
		Host.RegisterScene(0, "Splash", BuildSplash);
		Host.RegisterScene(1, "Garden", BuildGarden);
	}

	// ---------------------------------------------------------------- scene 0

	/// <summary>
	/// The splash: SplashSceneLoader under a parent (the parent and all under it are unloaded with
	/// scene 0), LoadGame started by an OnEnableTriggerEvents. The beta screen is a root object of its
	/// own, so the loader moves it into the garden, where its play button closes it.
	/// </summary>
	public static void BuildSplash()
	{
		BeginScene();
		GameObject root = UI("Splash", null);

		Image logo = Image("SplashLogo", root);
		// The loader sits on the logo's own GameObject, so the logo and the loader share one
		// object under the splash root.
		SplashSceneLoader loader = logo.gameObject.AddComponent<SplashSceneLoader>();
		Image colorScreen = Image("SplashColorScreen", root);
		// The colour screen is set to plain white. The loader receives it below as colorScreen.
		colorScreen.color = Color.white;
		// The game's splash image is the only splash image passed false, unlike the logo and the
		// colour screen.
		Image gameSplash = Image("GameSplashImage", root, false);
		Image progress = Fill("SplashProgressBar", root, 0f);

		// Parent null keeps the beta screen out from under root, which the summary says goes with
		// scene 0.
		GameObject beta = UI("BetaScreen", null);
		Text("BetaNotice", beta, GameTexts.rowIds.beta_notice);
		// The play button is bound to the loader's RunGameButton as a method group, so the loader
		// must already exist. It is created on the logo above.
		Button("BetaPlayButton", beta, GameTexts.rowIds.beta_comfirmation, loader.RunGameButton);

		// The loader's four references are assigned before the trigger is created and given its
		// event, so LoadGame cannot be started before the screen, image, bar and beta screen are
		// all set.
		loader.colorScreen = colorScreen;
		loader.GameSplashImage = gameSplash;
		loader.progressBar = progress;
		loader.betaScreen = beta;

		OnEnableTriggerEvents trigger = Obj("SplashTrigger", root).AddComponent<OnEnableTriggerEvents>();
		// The trigger's enabledEvent holds a single listener, the loader's LoadGame.
		Set(trigger, "enabledEvent", Event(loader.LoadGame));
	}

	// ---------------------------------------------------------------- scene 1

	public static void BuildGarden()
	{
		// A new builder for every build, so no field carries a window from an earlier garden. Only
		// the static Room outlives it.
		new GardenBuilder().Build();
	}
}

/// <summary>
/// Builds the garden scene area by area; the fields keep what later areas wire to.
/// </summary>
class GardenBuilder
{
	/// <summary>
	/// Created first in Build. TextStep and the later tutorial windows bind its MoveNext and its
	/// world-tutorial methods, and WireBottomBar hands it the two world arrow buttons.
	/// </summary>
	TutorialManager tutorial;
	/// <summary>
	/// The main camera. The sound manager takes its AudioListener, PlayerGameInput takes its zoom
	/// tweener and the TapSpriter uses it as lCamera.
	/// </summary>
	Camera cam;
	/// <summary>
	/// The three parents: systems holds managers without UI, canvas holds the UI, and windows,
	/// under the canvas, holds the pop-up windows.
	/// </summary>
	GameObject systems, canvas, windows;

	CanvasManager canvasManager;
	SoundManager sound;
	Feeder feeder;
	UIIntersitialGroup curtain;
	/// <summary>
	/// Set in BuildBottomBar and handed to the Feeder in BuildFeeding, which therefore has to come
	/// later.
	/// </summary>
	GameObject bottomUI;

	// Windows CanvasManager and others point at.
	UIEggnergyFilled eggnergyWindow;
	/// <summary>
	/// Three windows of one type. SlotsFull builds the first two, with and without the buy-slot
	/// button, and BuildEggWindows the third. WireCanvasManager tells them apart only by the field
	/// each one goes to.
	/// </summary>
	UIEggnergySlotPurchaser slotsFullWindow, allSlotsFullWindow, slotTutorialWindow;
	EggSlotPurchaser eggSlotPurchaser;
	NewGardenPurchaser gardenPurchaser;
	UIShopGroup shop;
	RateWindow rateWindow;
	BFDChichen_Group bfd;
	UIChichenChanger changer;
	Hatcher hatcher;
	PromotionGroupUI promotion;
	StoreIAPSlot[] saleBanners;
	AlertEnabler partyAlert, logAlert, menuAlert;
	/// <summary>
	/// Transforms the currency particles fly to. Coins, gems and eggnergy come from BuildTopBar and
	/// seeds from BuildFeeding. BuildSystems reads all four, so both builders must run before it.
	/// </summary>
	Transform coinsTarget, gemsTarget, eggnergyTarget, seedsTarget;
	/// <summary>
	/// Kept so that BuildTutorial can press the same gimme button and WireBottomBar can bind the
	/// world arrows once the curtain exists.
	/// </summary>
	Button eggnergyGimmeButton, nextWorldButton, previousWorldButton;
	/// <summary>
	/// Root objects of the windows the menu, shop and settings open. Several are read inside
	/// lambdas written before the builder that sets them. That works only because a lambda reads
	/// the field when it is clicked, not when it is created.
	/// </summary>
	GameObject partyWindow, logWindow, settingsWindow, bankWindow, debugTools;
	/// <summary>
	/// The special-deal button's object. GamePopUps receives it as its only notification.
	/// </summary>
	GameObject promotionPopUp;
	/// <summary>
	/// Set in BuildSystems and bound only in WireBottomBar, which is why the bottom bar's wiring
	/// waits until after BuildSystems.
	/// </summary>
	StoreActions storeActions;

	public void Build()
	{
		BeginScene();

		// First, as the scene lists it: its Awake wipes the preferences while on the tutorial, before
		// the others read them.
		tutorial = Obj("TutorialManager").AddComponent<TutorialManager>();

		// The camera comes before BuildSound, which takes the camera's AudioListener. It also
		// comes before BuildSystems, which reads the camera's zoom tweener.
		BuildCamera();
		Obj("EventSystem").AddComponent<EventSystem>();
		// systems must exist before BuildSound, which places the SoundManager under it.
		systems = Obj("GameSystems");
		BuildSound();
		BuildGarden();

		canvas = UI("Canvas", null);
		canvas.AddComponent<Canvas>();
		// CanvasManager must exist before the top bar, egg windows and shop. They bind its
		// EnableShop, CheckEggerngyTutorial and DisableShop as method groups, which take the
		// instance at the moment of binding.
		canvasManager = Obj("CanvasManager", canvas).AddComponent<CanvasManager>();

		// The top bar sets coinsTarget, gemsTarget and eggnergyTarget, which BuildSystems and
		// WireCanvasManager read later.
		BuildTopBar();
		BuildEggSlots();
		BuildBottomBar();

		windows = UI("Windows", canvas);
		// Order among the windows matters. BuildEggWindows must come before BuildTutorial, which
		// needs the gimme button. BuildReveal must come before BuildTutorial (hatch.bfd),
		// BuildSystems (the share area) and BuildDebugTools (the screen-taker rect). BuildCurtain
		// must come before BuildLog, which stores the curtain directly.
		BuildEggWindows();
		BuildReveal();
		BuildChanger();
		BuildConfirmation();
		// BuildShop fills saleBanners and promotion before BuildSystems hands them to
		// StoreActions.
		BuildShop();
		BuildBank();
		BuildGardenPurchaser();
		BuildCurtain();
		BuildParty();
		BuildLog();
		BuildSettings();
		BuildRateWindow();
		// BuildFeeding sets feeder and seedsTarget. WireBottomBar binds the first, and
		// BuildSystems turns the second into a particle target.
		BuildFeeding();
		BuildTutorial();
		BuildDebugTools();

		// Systems come after every window, because they read bfd, saleBanners, promotion,
		// promotionPopUp and the four particle targets. storeActions, which BuildSystems creates,
		// is then used by WireBottomBar.
		BuildSystems();
		// WireBottomBar creates partyAlert and logAlert. It must therefore run before
		// WireCanvasManager builds the alerts array from them.
		WireBottomBar();
		WireCanvasManager();
	}

	// ------------------------------------------------------------ camera, sound, input, effects

	void BuildCamera()
	{
		GameObject go = Obj("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0f, 0f, -10f);
		cam = go.AddComponent<Camera>();
		cam.orthographic = true;
		// An orthographic size is half the view's height, so 5 shows y from -5 to 5 around the
		// camera. That covers the top bar at y 4.5 and the bottom bar at -4.5.
		cam.orthographicSize = 5f;
		go.AddComponent<AudioListener>();
		go.AddComponent<ProCamera2DShake>();

		// A tap on a chichen zooms in a little and back.
		GameZoomTweener zoom = go.AddComponent<GameZoomTweener>();
		// The zoom acts on this same camera. PlayerGameInput later finds the tweener with
		// GetComponent on the camera, so it has to stay on the camera's GameObject.
		Set(zoom, "CameraTarget", cam);
		Set(zoom, "tweener", Curve(-0.2f, 0.3f));
		// Read after orthographicSize is set to 5, so the zoom returns to 5. Placed above that
		// assignment, it would store the camera's earlier size.
		zoom.OriginalZoom = cam.orthographicSize;
	}

	void BuildSound()
	{
		// The music and ambient sources are child objects of the SoundManager, one AudioSource
		// each.
		GameObject go = Obj("SoundManager", systems);
		sound = go.AddComponent<SoundManager>();
		sound.MusicSource = Obj("MusicSource", go).AddComponent<AudioSource>();
		sound.AmbientSource = Obj("AmbientSource", go).AddComponent<AudioSource>();
		// Both sources loop, so the ambient track and the main loop repeat until something stops
		// them.
		sound.AmbientSource.loop = true;
		sound.MusicSource.loop = true;
		// cam stays null until BuildCamera has run, so this line depends on that order.
		sound.output = cam.GetComponent<AudioListener>();
		sound.IntroMusicClip = Resources.Load<AudioClip>("AudioClips/Main_intro_POST");
		// The intro clip's path is a literal, while the loop's path is built from the eSoundClips
		// value, whose string form is the member name Main_loop_POST.
		sound.MainLoopClip = Resources.Load<AudioClip>("AudioClips/" + eSoundClips.Main_loop_POST);

		Obj("ChichenSound", systems).AddComponent<ChichenSound>();
	}

	/// <summary>The managers without a window of their own; built last so every window exists.</summary>
	void BuildSystems()
	{
		GameObject go;

		GameManager gameManager = Obj("GameManager", systems).AddComponent<GameManager>();
		// The AdFly is built here and handed straight to the GameManager. No other code in this
		// class keeps a reference to it.
		gameManager.adFly = BuildAdFly();

		PlayerGameInput input = Obj("PlayerGameInput", systems).AddComponent<PlayerGameInput>();
		// Each mask has only its layer's bit set: a layer index of 8 would give 1 << 8 = 256. The
		// layers come from Prefabs, so the masks agree with the layer the AdFly is given.
		Set(input, "chichenLayer", (LayerMask)(1 << Prefabs.ChichenLayer));
		Set(input, "interactableMask", (LayerMask)(1 << Prefabs.InteractableLayer));
		Set(input, "doorMask", (LayerMask)(1 << Prefabs.DoorLayer));
		// The tweener added in BuildCamera, found through the camera's GameObject.
		Set(input, "zoomTwener", cam.GetComponent<GameZoomTweener>());

		TapSpriter tapSpriter = Obj("TapSpriter", systems).AddComponent<TapSpriter>();
		tapSpriter.lCamera = cam;
		// The three tap lists are empty arrays rather than null, so each has a length of 0.
		tapSpriter.normalTap = new GameObject[0];
		tapSpriter.staminaTap = new GameObject[0];
		tapSpriter.weaponTaps = new GameObject[0];

		go = Obj("GameEmmiterController", systems);
		GameEmmiterController emitters = go.AddComponent<GameEmmiterController>();
		// One ParticleSystem per eEmitterType name, in the order Enum.GetNames returns them (by
		// underlying value). If the values count up from 0, entry i belongs to value i. A new enum
		// member adds an emitter with no change here.
		string[] emitterNames = Enum.GetNames(typeof(eEmitterType));
		emitters.emitters = new ParticleSystem[emitterNames.Length];
		for (int i = 0; i < emitterNames.Length; i++)
			emitters.emitters[i] = Obj("Emitter" + emitterNames[i], go).AddComponent<ParticleSystem>();

		GameParticleManager gameParticles = Obj("GameParticleManager", systems).AddComponent<GameParticleManager>();
		gameParticles.particlePrefabs = Prefabs.GameParticles;

		go = Obj("DropsManager", systems);
		DropsManager drops = go.AddComponent<DropsManager>();
		GenericPool coinPool = Obj("CoinPool", go).AddComponent<GenericPool>();
		// The pool's prefab is the PoolObject on Prefabs.GoldCoin. GetComponent returns null if
		// that prefab carries none.
		coinPool._ObjectPrefab = Prefabs.GoldCoin.GetComponent<PoolObject>();
		drops.coinPools = coinPool;

		// Fly-to-the-label particles live on the canvas.
		ParticleManager particles = UI("ParticleManager", canvas).AddComponent<ParticleManager>();
		// Two curved-animation prefabs: one for the currencies and one for eggnergy.
		particles.prefab = Prefabs.CurrencyParticle.GetComponent<CurvedAnimation>();
		particles.eggnergyPrefab = Prefabs.EggnergyParticle.GetComponent<CurvedAnimation>();
		// The particles are placed against the canvas's own rect.
		particles.CanvasRect = canvas.GetComponent<RectTransform>();
		// In eParticleTarget order: coins, gems, feed, chest, eggnergy.
		particles.ParticleTargets = new Transform[] { coinsTarget, gemsTarget, seedsTarget, coinsTarget, eggnergyTarget };
		// The three sprites follow the order of the first three targets: coin, gem, food.
		particles.ParticleSprites = new Sprite[] { Sprite("UI/coin"), Sprite("UI/gem"), Sprite("UI/food") };

		Obj("WorldSelector", systems).AddComponent<WorldSelector>();
		Obj("Store", systems).AddComponent<ZenmeNoManager>();
		// StoreActions receives the sale banners and the promotion window from BuildShop.
		// WireBottomBar later binds the special-deal button to its TrySpawnPromotion.
		storeActions = Obj("StoreActions", systems).AddComponent<StoreActions>();
		storeActions.SaleBanners = saleBanners;
		storeActions.promotionCanvas = promotion;

		Obj("Notifications", systems).AddComponent<NotificationsActions>();
		Obj("AndroidBackButton", systems).AddComponent<AndroidBackButtonActions>();
		Obj("AndroidPermissions", systems).AddComponent<AndroidPermissionsActions>();
		// The settings' promo field reaches HyperNetActions through its static instance. It does
		// so only when an edit ends, which is after this object exists.
		Obj("HyperNet", systems).AddComponent<HyperNetActions>();
		Obj("ScreenTaker", systems).AddComponent<ScreenTaker>();

		SocialShareActions share = Obj("SocialShare", systems).AddComponent<SocialShareActions>();
		// The share area is the reveal group's rect.
		share.bfdShareArea = bfd.GetComponent<RectTransform>();
		// The reveal's exit arrow and share button are listed in DisableShareObjects.
		share.DisableShareObjects = new GameObject[] { bfd.exitArrow, bfd.shareButton };
		// The share button's listener is added here because SocialShareActions only exists now.
		// BuildReveal leaves the button without one.
		bfd.shareButton.GetComponent<Button>().onClick.AddListener(share.ShareBFD);

		GameCounter counter = Obj("GameCounter", systems).AddComponent<GameCounter>();
		// One CountSlot per eGameCount name, each constructed so that no entry is null. A new enum
		// member grows the array with it.
		counter.counts = new CountSlot[Enum.GetNames(typeof(eGameCount)).Length];
		for (int i = 0; i < counter.counts.Length; i++)
			counter.counts[i] = new CountSlot();

		GamePopUps popUps = Obj("GamePopUps", systems).AddComponent<GamePopUps>();
		// The special-deal button from BuildBottomBar is the only notification.
		popUps.notifications = new GameObject[] { promotionPopUp };
	}

	/// <summary>The flying ad offer: a world object the player taps (interactable layer).</summary>
	AdFly BuildAdFly()
	{
		// A root object with no parent, placed through At at x 0, y 2 and passed false, as the
		// hidden windows are.
		GameObject go = At("AdFly", null, 0f, 2f, false);
		// The interactable layer, the same one PlayerGameInput's interactableMask is built from,
		// so input that checks that mask can hit it.
		go.layer = Prefabs.InteractableLayer;
		go.AddComponent<SpriteRenderer>();
		// A circle collider of radius 0.5 gives taps a shape to hit. No sprite is assigned to the
		// renderer here.
		go.AddComponent<CircleCollider2D>().radius = 0.5f;
		AdFly adFly = go.AddComponent<AdFly>();
		Tapper tapper = go.AddComponent<Tapper>();
		// The Tapper's EditorTap event has one listener, the AdFly's OnTap.
		tapper.EditorTap = Event(adFly.OnTap);
		return adFly;
	}

	// ------------------------------------------------------------ the garden (world space)

	void BuildGarden()
	{
		GameObject go = Obj("Garden");
		Garden garden = go.AddComponent<Garden>();

		// The playable area is about x -2.4..2.4, y -3.45..0.83.
		GameObject targets = Obj("GardenTargets", go);
		// n counts up across both loops, so the targets are named row by row. GardenTarget0 is at
		// (-2, -3), GardenTarget4 at (0, -1.25) and GardenTarget8 at (2, 0.5), all inside the area
		// above.
		int n = 0;
		for (int y = 0; y < 3; y++)
			for (int x = 0; x < 3; x++)
				At("GardenTarget" + n++, targets, -2f + 2f * x, -3f + 1.75f * y);

		GameObject spawners = Obj("GardenSpawners", go);
		// Four spawners, at x -1.5 or 1.5 and y -0.5 or -2.5.
		At("GardenSpawner0", spawners, -1.5f, -0.5f);
		At("GardenSpawner1", spawners, 1.5f, -0.5f);
		At("GardenSpawner2", spawners, -1.5f, -2.5f);
		At("GardenSpawner3", spawners, 1.5f, -2.5f);

		// Feed mode lines the pals up here: home i + 1 is pal i's (GetHomeTarget).
		GameObject homes = Obj("GardenHomes", go);
		// Twelve homes, five to a row. x is -2 + i % 5, and the row i / 5 picks y -1, -2.2 or
		// -3.2. For i = 7 that gives x 0 and y -2.2. Homes 10 and 11 open the third row.
		for (int i = 0; i < 12; i++)
			At("GardenHome" + i, homes, -2f + (i % 5), (i / 5) == 0 ? -1f : ((i / 5) == 1 ? -2.2f : -3.2f));

		// The Garden receives the parents, not the points themselves. The points are the children
		// created above.
		garden.target = targets.transform;
		garden.spawner = spawners.transform;
		garden.homeTargetsNode = homes.transform;
		// An empty child of the garden, given to the Garden as its SettingNode.
		garden.SettingNode = Obj("GardenSetting", go).transform;
	}

	// ------------------------------------------------------------ top bar: currencies, eggnergy, population

	void BuildTopBar()
	{
		GameObject bar = UI("TopBar", canvas);
		// The top bar sits at y 4.5, just inside the camera's top edge at 5.
		bar.transform.position = new Vector3(0f, 4.5f, 0f);

		GameObject group = UI("CurrencyGroup", bar);
		UICurrencyGroup currency = group.AddComponent<UICurrencyGroup>();
		TextMeshProUGUI coins = Label("CoinsLabel", group, "0");
		TextMeshProUGUI gems = Label("GemsLabel", group, "0");
		coins.transform.position = new Vector3(-2f, 4.5f, 0f);
		gems.transform.position = new Vector3(2f, 4.5f, 0f);
		Set(currency, "goldLabel", coins);
		Set(currency, "gemLabel", gems);
		// Each label gets its own scale tweener, which UICurrencyGroup receives as goldTween and
		// gemTween.
		Set(currency, "goldTween", ScaleTween(coins.gameObject));
		Set(currency, "gemTween", ScaleTween(gems.gameObject));
		// The label transforms double as the coin and gem particle targets in BuildSystems.
		coinsTarget = coins.transform;
		gemsTarget = gems.transform;

		Image eggnergyBar = Image("EggnergyBar", bar);
		eggnergyBar.transform.position = new Vector3(0f, 4f, 0f);
		// The eggnergy bar's transform is both the eggnergy particle target and CanvasManager's
		// EggnergyTarget.
		eggnergyTarget = eggnergyBar.transform;

		TextMeshProUGUI population = Label("PopulationLabel", bar);
		// DrawPopulation sits on its own label's object and receives that label.
		population.gameObject.AddComponent<DrawPopulation>().label = population;

		// EnableShop is bound to the instance here, which is why CanvasManager is created before
		// BuildTopBar.
		Button shopButton = Button("ShopButton", bar, GameTexts.rowIds.shop_shop, canvasManager.EnableShop);
		// OnTutorialDisableButton is given the very button it sits on. The menu, feed and
		// special-deal buttons are set up the same way.
		Set(shopButton.gameObject.AddComponent<OnTutorialDisableButton>(), "button", shopButton);
	}

	// ------------------------------------------------------------ egg slots and the early hatch

	void BuildEggSlots()
	{
		// The hatch window hangs under the canvas itself, not under windows, and is passed false.
		GameObject hatcherObject = UI("Hatcher", canvas, false);
		// One Hatcher, shared by all five egg slots below.
		hatcher = hatcherObject.AddComponent<Hatcher>();
		Text("HatcherTitle", hatcherObject, GameTexts.rowIds.new_egg_hatch);
		Set(hatcher, "priceLabel", Label("HatcherPriceLabel", hatcherObject));
		Button("HatcherYesButton", hatcherObject, GameTexts.rowIds.Tutorial_12, hatcher.YesAnswer);
		Button("HatcherNoButton", hatcherObject, GameTexts.rowIds.general_no, hatcher.NoAnswer);
		// Back is given the same NoAnswer as the No button, so both ways out end alike.
		Back(hatcherObject, hatcher.NoAnswer);

		GameObject node = UI("EggSlots", canvas);
		EggsManager eggs = node.AddComponent<EggsManager>();
		// The slots are created under this same node, which is also the manager's eggsNode.
		eggs.eggsNode = node.transform;
		eggs.EggSprite = Sprite("Eggs/egg");
		// One egg sprite per eWorlds name, loaded from Eggs/egg_ plus that name. The array follows
		// the order Enum.GetNames returns.
		string[] worlds = Enum.GetNames(typeof(eWorlds));
		eggs.worldEggs = new Sprite[worlds.Length];
		for (int i = 0; i < worlds.Length; i++)
			eggs.worldEggs[i] = Sprite("Eggs/egg_" + worlds[i]);

		// Five slots along y 3.2, with slot i at x = -2 + i. EggSlot0 sits at -2 and EggSlot4 at
		// 2.
		for (int i = 0; i < 5; i++)
		{
			GameObject slot = UI("EggSlot" + i, node);
			slot.transform.position = new Vector3(-2f + i, 3.2f, 0f);
			slot.AddComponent<Image>();
			TimedEgg egg = slot.AddComponent<TimedEgg>();
			// Tapping a slot calls the OnTap of that slot's own TimedEgg.
			slot.AddComponent<Button>().onClick.AddListener(egg.OnTap);

			GameObject bg = Image("EggBg" + i, slot).gameObject;
			Image eggImage = Image("EggImage" + i, slot, false);
			Image locked = Image("EggLock" + i, slot, true, "UI/lock");
			GameObject arrow = UI("EggArrow" + i, slot, false);
			TextMeshProUGUI arrowLabel = Label("EggArrowLabel" + i, arrow);
			GameObject timerBar = UI("EggTimerBar" + i, slot, false);
			Image timerFill = Fill("EggTimerFill" + i, timerBar, 1f);
			GameLabelTimer timer = Label("EggTimer" + i, timerBar).gameObject.AddComponent<GameLabelTimer>();
			// SpriteFilledTimer on the bar ties the fill to the label timer.
			SpriteFilledTimer filledTimer = timerBar.AddComponent<SpriteFilledTimer>();
			filledTimer.barFill = timerFill;
			filledTimer.timer = timer;

			Set(egg, "arrowLabel", arrowLabel);
			Set(egg, "timer", timer);
			Set(egg, "TimerBar", timerBar);
			Set(egg, "EggImage", eggImage);
			Set(egg, "LockedImage", locked);
			Set(egg, "tween", ScaleTween(slot));
			Set(egg, "hatcher", hatcher);
			Set(egg, "mAnimator", slot.AddComponent<Animator>());
			Set(egg, "EggBg", bg);
			// ID equals the slot's position, 0 to 4.
			egg.ID = i;
		}
	}

	// ------------------------------------------------------------ bottom bar and menu

	UIMenuToggler menuToggler;
	/// <summary>
	/// Kept as fields because WireBottomBar binds them after the windows exist.
	/// </summary>
	Button menuButton, feedButton;
	/// <summary>
	/// The four menu tweeners in Party, Log, Settings, Bank order. WireBottomBar picks each button
	/// by this index.
	/// </summary>
	ScaleTweener[] hiddenMenu;

	void BuildBottomBar()
	{
		// The bottom bar sits at y -4.5, mirroring the top bar.
		bottomUI = UI("BottomUI", canvas);
		bottomUI.transform.position = new Vector3(0f, -4.5f, 0f);

		menuButton = Button("MenuButton", bottomUI);
		// The menu alert's image is a child of the menu button, passed false.
		menuAlert = menuButton.gameObject.AddComponent<AlertEnabler>();
		menuAlert.AlertImage = Image("MenuAlert", menuButton.gameObject, false, "UI/alert").gameObject;
		Set(menuButton.gameObject.AddComponent<OnTutorialDisableButton>(), "button", menuButton);

		feedButton = Button("FeedButton", bottomUI);
		Set(feedButton.gameObject.AddComponent<OnTutorialDisableButton>(), "button", feedButton);

		// The world arrows work once the new-world tutorial has been seen (WORLD_TUTORIAL).
		GameObject arrows = UI("WorldButtons", bottomUI);
		nextWorldButton = Button("NextWorldButton", arrows);
		previousWorldButton = Button("PreviousWorldButton", arrows);
		OnKeyTrigger worldKey = arrows.AddComponent<OnKeyTrigger>();
		Set(worldKey, "Key", "WORLD_TUTORIAL");
		// Both arrows are switched together from the key's value. The lambdas read the fields set
		// just above.
		Set(worldKey, "trueKeyEvents", Event(() => nextWorldButton.interactable = true, () => previousWorldButton.interactable = true));
		Set(worldKey, "falseKeyEvents", Event(() => nextWorldButton.interactable = false, () => previousWorldButton.interactable = false));

		// The special-deal pop-up (GamePopUps), hidden for good once the starter pack is bought.
		Button promotionButton = Button("PromotionPopUp", bottomUI, GameTexts.rowIds.shop_specialdeal);
		// The special-deal button is also shut off by OnTutorialDisableButton during the tutorial.
		Set(promotionButton.gameObject.AddComponent<OnTutorialDisableButton>(), "button", promotionButton);
		promotionPopUp = promotionButton.gameObject;
		OnKeyTrigger starter = promotionPopUp.AddComponent<OnKeyTrigger>();
		Set(starter, "Key", "Starter_Pack");
		// The true branch runs Hide on the pop-up's own object. falseKeyEvents is an empty
		// UnityEvent, so a false key changes nothing.
		Set(starter, "trueKeyEvents", Event(Hide(promotionPopUp)));
		Set(starter, "falseKeyEvents", new UnityEvent());

		// The menu: its buttons sit in holders the toggler shows and hides.
		GameObject menu = UI("MenuGroup", bottomUI);
		// The toggler sits on the menu button's object. WireBottomBar adds its ToggleMenuGroup to
		// that button.
		menuToggler = menuButton.gameObject.AddComponent<UIMenuToggler>();
		// Sized 4 to match items. A fifth item would make the loop throw IndexOutOfRangeException
		// at i = 4 unless the array grows with it.
		hiddenMenu = new ScaleTweener[4];
		string[] items = { "Party", "Log", "Settings", "Bank" };
		for (int i = 0; i < items.Length; i++)
		{
			GameObject holder = UI(items[i] + "ButtonHolder", menu, false);
			Button b = Button(items[i] + "Button", holder);
			// The tweener is created on the button's own object. WireBottomBar relies on that when
			// it calls GetComponent<Button>() on the tweener.
			hiddenMenu[i] = ScaleTween(b.gameObject);
		}
		Set(menuToggler, "MenuIconGroup", menu);
		Set(menuToggler, "MenuIcon", menuButton.GetComponent<Image>());
		Set(menuToggler, "EnabledSprite", Sprite("UI/menu"));
		Set(menuToggler, "DisabledSprite", Sprite("UI/menu_close"));
		Set(menuToggler, "HiddenMenuButtons", hiddenMenu);
		// The only GameMenuButtons entry is the feed button's tweener.
		Set(menuToggler, "GameMenuButtons", new ScaleTweener[] { ScaleTween(feedButton.gameObject) });
	}

	/// <summary>The bottom bar's buttons, once the windows they open exist.</summary>
	void WireBottomBar()
	{
		// UnityEvent listeners run in the order they are added: the menu toggles first, then the
		// menu alert's OnTap runs.
		menuButton.onClick.AddListener(menuToggler.ToggleMenuGroup);
		menuButton.onClick.AddListener(menuAlert.OnTap);
		// feeder comes from BuildFeeding, which runs before this method.
		feedButton.onClick.AddListener(feeder.ToggleFeedMode);
		// Next world runs the curtain's left animation, previous world the right one.
		nextWorldButton.onClick.AddListener(curtain.RunLeftAnimation);
		previousWorldButton.onClick.AddListener(curtain.RunRightAnimation);
		tutorial.NextWorldButton = nextWorldButton;
		tutorial.PreviousWorldButton = previousWorldButton;

		// Index 0 is Party in BuildBottomBar's items. The alert is only created here, which is why
		// WireCanvasManager must run after this method.
		Button party = hiddenMenu[0].GetComponent<Button>();
		partyAlert = party.gameObject.AddComponent<AlertEnabler>();
		partyAlert.AlertImage = Image("PartyAlert", party.gameObject, false, "UI/alert").gameObject;
		// Show is given partyWindow, which BuildParty has set by now.
		party.onClick.AddListener(Show(partyWindow));
		party.onClick.AddListener(partyAlert.OnTap);

		Button log = hiddenMenu[1].GetComponent<Button>();
		logAlert = log.gameObject.AddComponent<AlertEnabler>();
		logAlert.AlertImage = Image("LogAlert", log.gameObject, false, "UI/alert").gameObject;
		log.onClick.AddListener(Show(logWindow));
		log.onClick.AddListener(logAlert.OnTap);

		// Indexes 2 and 3 are Settings and Bank. Both windows exist by the time this runs.
		hiddenMenu[2].GetComponent<Button>().onClick.AddListener(Show(settingsWindow));
		hiddenMenu[3].GetComponent<Button>().onClick.AddListener(Show(bankWindow));
		// storeActions is only created in BuildSystems, so this binding waits until now.
		promotionPopUp.GetComponent<Button>().onClick.AddListener(storeActions.TrySpawnPromotion);
	}

	void WireCanvasManager()
	{
		// Party, log and menu alerts, in that order. The first two come from WireBottomBar.
		Set(canvasManager, "alerts", new AlertEnabler[] { partyAlert, logAlert, menuAlert });
		Set(canvasManager, "eggnergyWindow", eggnergyWindow);
		Set(canvasManager, "eggSlotPurchaser", eggSlotPurchaser);
		Set(canvasManager, "gardenPurchaser", gardenPurchaser);
		// The field names pair up the windows: the window with the buy-slot button goes to
		// NewEggSlotPurchaser, the gift window to NewEggSlotPurchaserTutorial, and the window
		// without the buy-slot button to NewEggFilledOpener.
		Set(canvasManager, "NewEggSlotPurchaser", slotsFullWindow);
		Set(canvasManager, "NewEggSlotPurchaserTutorial", slotTutorialWindow);
		Set(canvasManager, "NewEggFilledOpener", allSlotsFullWindow);
		Set(canvasManager, "Shop", shop);
		canvasManager.RateUsWindow = rateWindow;
		Set(canvasManager, "bfd", bfd);
		Set(canvasManager, "EggnergyTarget", eggnergyTarget);
		// The tutorial egg window is only created here, as a UIGroup under windows passed false,
		// with no content.
		Set(canvasManager, "TutorialEggWindow", UI("TutorialEggWindow", windows, false).AddComponent<UIGroup>());
		canvasManager.ChichenChanger = changer;
	}

	// ------------------------------------------------------------ eggnergy full: the egg windows

	void BuildEggWindows()
	{
		// Eggnergy full with a free slot: "New egg! Gimme!".
		GameObject go = UI("EggnergyWindow", windows, false);
		eggnergyWindow = go.AddComponent<UIEggnergyFilled>();
		Text("EggnergyWindowTitle", go, GameTexts.rowIds.new_egg_title);
		// The gimme button calls both the window's CallButton and CanvasManager's
		// CheckEggerngyTutorial. BuildTutorial later presses this same button through a
		// ButtonClickCaller.
		eggnergyGimmeButton = Button("EggnergyGimmeButton", go, GameTexts.rowIds.new_egg_giveme, eggnergyWindow.CallButton, canvasManager.CheckEggerngyTutorial);
		Set(eggnergyWindow, "eggButton", eggnergyGimmeButton);

		// Every unlocked slot full and slots left to buy: buy a slot, open now for a gem, or forget it.
		slotsFullWindow = SlotsFull("SlotsFull", true);
		// Every slot bought and full: open now for a gem, or forget it.
		allSlotsFullWindow = SlotsFull("AllSlotsFull", false);

		// The first time the slots are full: a gift of 15 gems to buy the second slot.
		go = UI("SlotTutorialWindow", windows, false);
		// The tutorial window is the same type as the two slots-full windows but is built by hand,
		// with a gift in place of the open-now and forget buttons.
		slotTutorialWindow = go.AddComponent<UIEggnergySlotPurchaser>();
		Text("SlotTutorialText", go, GameTexts.rowIds.slot_full_tutorial_text);
		GameObject gift = UI("SlotTutorialGift", go);
		GemGiver giver = gift.AddComponent<GemGiver>();
		giver.tween = ScaleTween(gift);
		Button gems = Button("SlotTutorialGemsButton", gift, GameTexts.rowIds.slot_full_tutorial_button);
		// The lambda captures gems, assigned on the line before, so GiveGems receives the button
		// that was pressed.
		gems.onClick.AddListener(() => giver.GiveGems(gems));
		// Buying from here goes through the same CallPurchaser as the slots-full window does.
		Button("SlotTutorialBuySlotButton", go, GameTexts.rowIds.new_egg_unlockslot, slotTutorialWindow.CallPurchaser);

		// Buying a locked slot with gems.
		go = UI("EggSlotPurchaser", windows, false);
		eggSlotPurchaser = go.AddComponent<EggSlotPurchaser>();
		Text("EggSlotTitle", go, GameTexts.rowIds.eggslot_tittle);
		Text("EggSlotDescription", go, GameTexts.rowIds.eggslot_description);
		Set(eggSlotPurchaser, "pricelabel", Label("EggSlotPriceLabel", go));
		Button("EggSlotYesButton", go, GameTexts.rowIds.general_yes, eggSlotPurchaser.YesAnswer);
		Button("EggSlotNoButton", go, GameTexts.rowIds.general_no, eggSlotPurchaser.NoAnswer);
		// As with the other yes/no windows, Back takes the No answer.
		Back(go, eggSlotPurchaser.NoAnswer);
	}

	/// <summary>
	/// Builds one slots-full window. name prefixes every object, such as SlotsFullWindow or
	/// AllSlotsFullTitle, so the two windows' objects never share a name.
	/// </summary>
	UIEggnergySlotPurchaser SlotsFull(string name, bool canBuySlot)
	{
		GameObject go = UI(name + "Window", windows, false);
		UIEggnergySlotPurchaser window = go.AddComponent<UIEggnergySlotPurchaser>();
		Text(name + "Title", go, GameTexts.rowIds.new_egg_nospace);
		// Only a window with slots left to buy gets the unlock button. With canBuySlot false, only
		// open-now and forget remain.
		if (canBuySlot)
			Button(name + "BuySlotButton", go, GameTexts.rowIds.new_egg_unlockslot, window.CallPurchaser);
		// Opening now checks the eggnergy tutorial too, just like the gimme button.
		Button(name + "OpenNowButton", go, GameTexts.rowIds.new_egg_hatch, window.ForceEggOpener, canvasManager.CheckEggerngyTutorial);
		Button(name + "ForgetButton", go, GameTexts.rowIds.new_egg_lose, window.ForgetEgg);
		return window;
	}

	// ------------------------------------------------------------ the new chichen reveal (BFD)

	void BuildReveal()
	{
		// The reveal group has a parent of its own, BFDRoot. The share area and the screen-taker
		// rect elsewhere are this group's rect.
		GameObject root = UI("BFDRoot", windows, false);
		GameObject go = UI("BFDGroup", root);
		bfd = go.AddComponent<BFDChichen_Group>();
		Animator animator = go.AddComponent<Animator>();
		// The reveal clip shows the exit arrow when it starts and closes the group when it is left;
		// the exit arrow sets End.
		animator.AddState("BFD_ChichenClip", ScriptableObject.CreateInstance<BFDSPawnArrow>(), ScriptableObject.CreateInstance<BFDCaller>());
		animator.AddState("BFD_End");
		// The clip moves to BFD_End on the End trigger, which both the exit arrow and Back set.
		// The trigger name has to match in all three places.
		animator.AddTransition("BFD_ChichenClip", "End", "BFD_End");
		bfd.BFDAnimator = animator;

		Text("BFDTitle", go, GameTexts.rowIds.new_chichen_title);
		Set(bfd, "ChichenImage", Image("BFDChichenImage", go));
		Set(bfd, "worldCorner", Image("BFDWorldCorner", go));
		bfd.worldBadge = Image("BFDWorldBadge", go);
		Set(bfd, "nameLabel", Label("BFDName", go));
		Set(bfd, "weightLabel", Label("BFDWeight", go));
		Set(bfd, "descriptionLabel", Label("BFDDescription1", go));
		Set(bfd, "secondDescriptionLabel", Label("BFDDescription2", go));
		Set(bfd, "thirdDescriptionLabel", Label("BFDDescription3", go));
		bfd.stars = Stars("BFD", go);
		// The lambda captures the local animator, which is the same one stored as BFDAnimator.
		bfd.exitArrow = Button("BFDExitArrow", go, () => animator.SetTrigger("End")).gameObject;
		// Its listener, SocialShareActions.ShareBFD, is added in BuildSystems.
		bfd.shareButton = Button("BFDShareButton", go).gameObject;
		// Leaving by Back sets the same End trigger as the exit arrow.
		Back(go, () => animator.SetTrigger("End"));
	}

	// ------------------------------------------------------------ full garden: swap a pal or keep the party

	void BuildChanger()
	{
		GameObject go = UI("ChichenChanger", windows, false);
		changer = go.AddComponent<UIChichenChanger>();
		// The background transform is the changer's own RectTransform.
		changer.bgTransform = go.GetComponent<RectTransform>();
		Set(changer, "tittleLabel", Label("ChangerTitle", go));
		Set(changer, "nameLabel", Label("ChangerName", go));
		changer.newPalSprite = Image("ChangerNewPal", go);
		changer.stars = Stars("Changer", go);

		GameObject palsObject = UI("ChangerPals", go, false);
		PalsWindow pals = palsObject.AddComponent<PalsWindow>();
		GameObject slotsParent = UI("ChangerSlots", palsObject);
		pals.PalsParent = slotsParent.transform;
		// Ten slots, the same count as the party table's.
		pals.slots = new PalsSlot[10];
		for (int i = 0; i < 10; i++)
		{
			// Both selector and palsWindow are passed as null. The changer wires the tap itself on
			// the next line.
			PalsSlot slot = PalSlot("Changer", i, slotsParent, null, null);
			// slot is declared inside the loop body, so each lambda keeps its own slot and
			// TriggerChange receives the one that was tapped.
			slot.EnabledParent.GetComponent<Button>().onClick.AddListener(() => changer.TriggerChange(slot));
			pals.slots[i] = slot;
		}
		changer.palsWindow = pals;

		GameObject confirm = UI("ChangerConfirmation", go, false);
		Text("ChangerConfirmationText", confirm, GameTexts.rowIds.general_question);
		Button("ChangerConfirmYes", confirm, GameTexts.rowIds.general_yes, changer.ConfirmChange);
		Button("ChangerConfirmNo", confirm, GameTexts.rowIds.general_no, Hide(confirm));
		// The confirmation starts passed false. Its No button runs Hide on it, and its Yes button
		// runs ConfirmChange.
		changer.confirmation = confirm;

		// Keep the party: the newcomer is let go for coins.
		Button("ChangerKeepButton", go, GameTexts.rowIds.new_chichen_dismiss, changer.GiveNonSwapReward, Hide(go));
		// Back repeats the keep button's two steps in a lambda, so leaving that way also pays the
		// reward.
		Back(go, () => { changer.GiveNonSwapReward(); go.SetActive(false); });
	}

	/// <summary>
	/// One pal slot: the pal (its button, picture, name, weight, price and stars) or the empty slot.
	/// </summary>
	PalsSlot PalSlot(string prefix, int i, GameObject parent, PartySelector selector, PalsWindow palsWindow)
	{
		// prefix and i together make unique names, such as PartySlot3 or ChangerPal3.
		GameObject go = UI(prefix + "Slot" + i, parent);
		PalsSlot slot = go.AddComponent<PalsSlot>();
		// The pal is a button whose object becomes EnabledParent. Callers add its listener through
		// EnabledParent.GetComponent<Button>().
		GameObject pal = Button(prefix + "Pal" + i, go).gameObject;
		Set(slot, "ChichenImage", Image(prefix + "PalImage" + i, pal));
		Set(slot, "chichenName", Label(prefix + "PalName" + i, pal));
		Set(slot, "chichenWeight", Label(prefix + "PalWeight" + i, pal));
		Set(slot, "chichenPrice", Label(prefix + "PalPrice" + i, pal));
		Set(slot, "partySelector", selector);
		Set(slot, "palsWindow", palsWindow);
		slot.stars = Stars(prefix + "Pal" + i, pal);
		slot.EnabledParent = pal;
		// The empty-slot picture sits beside the pal under the slot object, not inside the pal.
		slot.DisabledSprite = Image(prefix + "Empty" + i, go, false, "UI/empty_slot").gameObject;
		// ChildIndexID records the slot's position, 0 to 9.
		slot.ChildIndexID = i;
		return slot;
	}

	// ------------------------------------------------------------ yes/no questions

	void BuildConfirmation()
	{
		// The GenericConfirmation holder is not passed false, unlike the other windows. Only its
		// inner window is.
		GameObject go = UI("GenericConfirmation", windows);
		GenericConfirmation confirmation = go.AddComponent<GenericConfirmation>();
		GameObject window = UI("ConfirmationWindow", go, false);
		Set(confirmation, "window", window);
		Set(confirmation, "questionLabel", Label("ConfirmationQuestion", window));
		Button("ConfirmYesButton", window, GameTexts.rowIds.general_yes, confirmation.YesAnswer);
		Button("ConfirmNoButton", window, GameTexts.rowIds.general_no, confirmation.NoAnswer);
		// Back answers No, the same as the No button.
		Back(window, confirmation.NoAnswer);
	}

	// ------------------------------------------------------------ shop and special deal

	void BuildShop()
	{
		GameObject go = UI("Shop", windows, false);
		shop = go.AddComponent<UIShopGroup>();
		Text("ShopTitle", go, GameTexts.rowIds.shop_shop);
		// Five banner slots. The loop fills only indexes below both 5 and the product count, so
		// with fewer than five products the remaining entries stay null.
		saleBanners = new StoreIAPSlot[5];
		// One card per ZenmeNoManager._products entry. product.index ties each card to its entry.
		for (int i = 0; i < ZenmeNoManager._products.Length; i++)
		{
			GameObject card = UI("ShopProduct" + i, go);
			StoreProduct product = card.AddComponent<StoreProduct>();
			product.index = i;
			product.text = Label("ShopPrice" + i, card);
			Button("BuyProduct" + i, card, product.BuyProductID);
			if (i < saleBanners.Length)
			{
				saleBanners[i] = card.AddComponent<StoreIAPSlot>();
				saleBanners[i].tween = ScaleTween(card);
			}
		}
		// bankWindow is read inside a lambda because BuildBank, which sets it, runs after
		// BuildShop. A method group on bankWindow here would bind to a null field.
		Button("ShopBankButton", go, GameTexts.rowIds.shop_exchange, canvasManager.DisableShop, () => bankWindow.SetActive(true));
		Button("ShopCloseButton", go, "X", canvasManager.DisableShop);
		// Back closes the shop through CanvasManager, like the X button.
		Back(go, canvasManager.DisableShop);

		// The special deal (starter pack, product 4).
		go = UI("Promotion", windows, false);
		promotion = go.AddComponent<PromotionGroupUI>();
		Text("PromotionHeader", go, GameTexts.rowIds.shop_specialdeal);
		GameObject dealProduct = UI("PromotionProduct", go);
		StoreProduct deal = dealProduct.AddComponent<StoreProduct>();
		// Index 4 ties the deal to the fifth product, the same entry as shop card 4 when there are
		// at least five products.
		deal.index = 4;
		deal.text = Label("PromotionPrice", dealProduct);
		Set(promotion, "storeProduct", deal);
		Set(promotion, "tittleLabel", Label("PromotionTitle", go));
		TextMeshProUGUI coins = Label("PromotionCoins", UI("PromotionCoinsBox", go));
		TextMeshProUGUI plus = Label("PromotionPlus", go, "+");
		TextMeshProUGUI gems = Label("PromotionGems", UI("PromotionGemsBox", go));
		// Coins, the plus sign and gems, in display order.
		Set(promotion, "descriptionObjets", new TextMeshProUGUI[] { coins, plus, gems });
		// The buy button goes through the deal's own StoreProduct, not through a shop card.
		promotion.PurchaseDealButton = Button("PromotionBuyButton", go, deal.BuyProductID);
		Button("PromotionCloseButton", go, "X", promotion.DisableGroup);
		Back(go, promotion.DisableGroup);
	}

	// ------------------------------------------------------------ bank: coins <-> gems after a confirmation

	void BuildBank()
	{
		bankWindow = UI("Bank", windows, false);
		UIBank bank = bankWindow.AddComponent<UIBank>();
		Text("BankTitle", bankWindow, GameTexts.rowIds.shop_exchange);

		GameObject coinsCard = UI("BankCoinsCard", bankWindow);
		bank.CoinsToGemsGroup = coinsCard.AddComponent<CanvasGroup>();
		Button toGems = Button("ExchangeCoinsButton", coinsCard, "1000 coins -> 1 gem");
		CoinsToFeathersButton coinsToGems = toGems.gameObject.AddComponent<CoinsToFeathersButton>();
		// 1000 coins buy 1 gem. The button text is a separate literal, so changing these numbers
		// also means changing the label.
		coinsToGems.coins = 1000;
		coinsToGems.feathers = 1;
		coinsToGems.group = toGems.gameObject.AddComponent<CanvasGroup>();
		toGems.onClick.AddListener(coinsToGems.ExchangeCoins);

		GameObject gemsCard = UI("BankGemsCard", bankWindow);
		bank.GemsToCoinsGroup = gemsCard.AddComponent<CanvasGroup>();
		// SecondOffer is the same CanvasGroup as GemsToCoinsGroup, not a third group.
		bank.SecondOffer = bank.GemsToCoinsGroup;
		Button toCoins = Button("ExchangeGemsButton", gemsCard, "1 gem -> 300 coins");
		FeatherToCoinsButton gemsToCoins = toCoins.gameObject.AddComponent<FeatherToCoinsButton>();
		gemsToCoins.feathers = 1;
		// At these rates a round trip loses coins: 1000 coins make 1 gem, which buys back only
		// 300, a loss of 700.
		gemsToCoins.coins = 300;
		gemsToCoins.group = toCoins.gameObject.AddComponent<CanvasGroup>();
		toCoins.onClick.AddListener(gemsToCoins.ExchangeFeathers);

		Button("BankCloseButton", bankWindow, "X", bank.DisableGroup);
		Back(bankWindow, bank.DisableGroup);
	}

	// ------------------------------------------------------------ worlds: locked world offer, curtain

	void BuildGardenPurchaser()
	{
		GameObject go = UI("GardenPurchaser", windows, false);
		gardenPurchaser = go.AddComponent<NewGardenPurchaser>();
		Set(gardenPurchaser, "tween", ScaleTween(go));
		Set(gardenPurchaser, "worldImage", Image("GardenPurchaserWorld", go));
		Set(gardenPurchaser, "titleLabel", Label("GardenPurchaserTitle", go));
		Set(gardenPurchaser, "priceLabel", Label("GardenPurchaserPrice", go));
		Set(gardenPurchaser, "discountLabel", Label("GardenPurchaserDiscount", go));
		Set(gardenPurchaser, "BigLock", Image("GardenPurchaserBigLock", go, true, "UI/lock").gameObject);
		// Two locks: the big one is passed true and the small one false.
		Set(gardenPurchaser, "SmallLock", Image("GardenPurchaserSmallLock", go, false, "UI/small_lock").gameObject);
		Button("GardenPurchaserYesButton", go, GameTexts.rowIds.new_world_unlock, gardenPurchaser.YesAnswer);
		Button("GardenPurchaserNoButton", go, GameTexts.rowIds.general_no, gardenPurchaser.NoAnswer);
		// Back answers No, as the No button does.
		Back(go, gardenPurchaser.NoAnswer);
	}

	void BuildCurtain()
	{
		// The curtain hangs from the canvas, not from windows. BuildLog and WireBottomBar both use
		// it.
		GameObject go = UI("Curtain", canvas);
		curtain = go.AddComponent<UIIntersitialGroup>();
		curtain.Mask = UI("CurtainMask", go, false).GetComponent<RectTransform>();
		// Left and right positions mirror each other on x.
		curtain.LeftPosition = new Vector3(-1500f, 0f, 0f);
		curtain.RightPosition = new Vector3(1500f, 0f, 0f);
	}

	// ------------------------------------------------------------ party: pals, sheet, rename, sell

	void BuildParty()
	{
		// The viewer and its table are one object: the table hides it to open a sheet, and the sheet
		// shows it again on closing, so the viewer redraws (OnEnable).
		partyWindow = UI("PartyWindow", windows, false);
		PartyViewer viewer = partyWindow.AddComponent<PartyViewer>();
		PartySelector selector = partyWindow.AddComponent<PartySelector>();
		Text("PartyTitle", partyWindow, GameTexts.rowIds.chichenlog_party);
		viewer.worldBadge = Image("PartyWorldBadge", partyWindow);
		viewer.worldLabel = Label("PartyWorldLabel", partyWindow);

		GameObject slots = UI("PartySlots", partyWindow);
		selector.PalsParent = slots.transform;
		// Ten party slots, built through the same PalSlot as the changer's.
		selector.slots = new PalsSlot[10];
		for (int i = 0; i < 10; i++)
		{
			// Party slots receive the selector and no pals window.
			PalsSlot slot = PalSlot("Party", i, slots, selector, null);
			// Each party slot's tap runs that slot's own OnTap.
			slot.EnabledParent.GetComponent<Button>().onClick.AddListener(slot.OnTap);
			selector.slots[i] = slot;
		}
		viewer.palsWindow = selector;

		Button("PartyNextWorldButton", partyWindow, ">", viewer.DrawNextWorld);
		Button("PartyPreviousWorldButton", partyWindow, "<", viewer.DrawPreviousWorld);
		Button("PartyCloseButton", partyWindow, "X", Hide(partyWindow));
		Back(partyWindow, Hide(partyWindow));

		// The pal's sheet: name (editable), weight, three descriptions, stars, sell.
		GameObject sheetObject = UI("ChichenSheet", windows, false);
		ChichenCharSheet sheet = sheetObject.AddComponent<ChichenCharSheet>();
		// The sheet's log is the party selector, which in turn gets the sheet at the end of this
		// method.
		Set(sheet, "log", selector);
		Set(sheet, "portrait", Image("SheetPortrait", sheetObject));
		TMP_InputField nameInput = UI("SheetNameInput", sheetObject).AddComponent<TMP_InputField>();
		// The typed text is ignored here. ChangeName is called with no argument when the edit
		// ends.
		nameInput.onEndEdit.AddListener(text => sheet.ChangeName());
		Set(sheet, "nameLabel", nameInput);
		Set(sheet, "weightLabel", Label("SheetWeight", sheetObject));
		Set(sheet, "personalityLabel", Label("SheetPersonality", sheetObject));
		Set(sheet, "descriptionLabel", Label("SheetDescription1", sheetObject));
		Set(sheet, "secondDescriptionLabel", Label("SheetDescription2", sheetObject));
		Set(sheet, "thirdDescriptionLabel", Label("SheetDescription3", sheetObject));
		Set(sheet, "rarityImage", Image("SheetRarity", sheetObject));
		// Rarity sprites in common, uncommon, rare, epic order.
		Set(sheet, "RaritySprites", new Sprite[] { Sprite("UI/common"), Sprite("UI/uncommon"), Sprite("UI/rare"), Sprite("UI/epic") });
		Set(sheet, "stars", Stars("Sheet", sheetObject));
		Set(sheet, "worldCorner", Image("SheetWorldCorner", sheetObject));
		Button sell = Button("SheetSellButton", sheetObject, GameTexts.rowIds.general_sell_for, sheet.TrySellChichen);
		Set(sheet, "sellButton", sell);
		// The price label is a child of the sell button.
		Set(sheet, "priceLabel", Label("SheetPrice", sell.gameObject));
		Button("SheetCloseButton", sheetObject, "X", sheet.DisableWorld);
		Back(sheetObject, sheet.DisableWorld);
		// Linking selector and sheet both ways: the sheet was given the selector above.
		selector.chichenSheet = sheet;
	}

	// ------------------------------------------------------------ chichen log: browse worlds, travel

	void BuildLog()
	{
		logWindow = UI("ChichenLogWindow", windows, false);
		UIChichenLog log = logWindow.AddComponent<UIChichenLog>();
		log.WorldBadge = Image("LogWorldBadge", logWindow);
		log.worldName = Label("LogWorldName", logWindow);
		log.DisabledChichenSprite = Sprite("UI/locked_chichen");
		log.tween = ScaleTween(logWindow);

		GameObject viewer = UI("LogViewer", logWindow);
		log.ChichenViewer = viewer;
		// Six log slots, each with its own image and stars.
		log.slots = new ChichenLogSlot[6];
		for (int i = 0; i < log.slots.Length; i++)
		{
			GameObject slotObject = UI("LogSlot" + i, viewer);
			ChichenLogSlot slot = slotObject.AddComponent<ChichenLogSlot>();
			Set(slot, "ChichenImage", Image("LogSlotImage" + i, slotObject));
			slot.stars = Stars("LogSlot" + i, slotObject);
			log.slots[i] = slot;
		}

		Button("LogNextWorldButton", logWindow, ">", log.DrawNextWorld);
		Button("LogPreviousWorldButton", logWindow, "<", log.DrawPreviousWorld);
		log.travelButton = Button("LogTravelButton", logWindow, "Go!", log.GoToWorld);
		// The log stores the curtain itself, so BuildCurtain must run before BuildLog.
		log.intersitial = curtain;
		Button("LogCloseButton", logWindow, "X", Hide(logWindow));
		Back(logWindow, Hide(logWindow));
	}

	// ------------------------------------------------------------ settings, promo code, links

	void BuildSettings()
	{
		settingsWindow = UI("Settings", windows, false);
		UISettings settings = settingsWindow.AddComponent<UISettings>();

		Text("SettingsLanguage", settingsWindow, GameTexts.rowIds.settings_language);
		settings.ImageSelector = Image("LanguageSelector", settingsWindow);
		// Flag 0 sets language 0 (EN) and flag 1 sets language 1 (ES).
		settings.Flags = new Button[]
		{
			Button("FlagEN", settingsWindow, "EN", () => settings.SetLanguage(0)),
			Button("FlagES", settingsWindow, "ES", () => settings.SetLanguage(1)),
		};

		Text("SettingsAudio", settingsWindow, GameTexts.rowIds.settings_audio);
		Slider slider = UI("MusicSlider", settingsWindow).AddComponent<Slider>();
		slider.minValue = 0f;
		slider.maxValue = 1f;
		// The slider's new value is dropped. SetAudioLevel is called without it.
		slider.onValueChanged.AddListener(value => settings.SetAudioLevel());
		settings.audioSlider = slider;
		// sound comes from BuildSound, which has run long before.
		Button("MuteButton", settingsWindow, "Mute", sound.MuteSound);
		Button("UnmuteButton", settingsWindow, "Sound on", sound.UnMuteSound);

		Text("SettingsNotifications", settingsWindow, GameTexts.rowIds.settings_notifications);
		Button notifications = Button("NotificationsButton", settingsWindow, settings.SetNotifications);
		settings.notificationLabel = Label("NotificationsLabel", notifications.gameObject);

		// The promo code field posts the code when the edit ends.
		TMP_InputField promo = UI("PromoCodeInput", settingsWindow).AddComponent<TMP_InputField>();
		// The typed code is passed on as it stands when the edit ends.
		promo.onEndEdit.AddListener(code => HyperNetActions.instance.CallPromoCode(code));

		OpenURL links = settingsWindow.AddComponent<OpenURL>();
		Button("WebsiteButton", settingsWindow, "rensavia.com", () => links.OpenUrl("https://rensavia.com"));
		// rateWindow is only set by BuildRateWindow, which runs next, so it is read inside a
		// lambda at click time.
		Button("RateUsButton", settingsWindow, GameTexts.rowIds.rateus_tittle, () => rateWindow.EnableGroup());
		// debugTools is set by BuildDebugTools, the last builder, so it too is read inside a
		// lambda.
		Button("DebugButton", settingsWindow, "Debug", () => debugTools.SetActive(true));

		Button("SettingsCloseButton", settingsWindow, GameTexts.rowIds.general_done, Hide(settingsWindow));
		Back(settingsWindow, Hide(settingsWindow));
	}

	void BuildRateWindow()
	{
		GameObject go = UI("RateWindow", windows, false);
		rateWindow = go.AddComponent<RateWindow>();
		Text("RateTitle", go, GameTexts.rowIds.rateus_tittle);
		Text("RateDescription", go, GameTexts.rowIds.rateus_description);
		Button("RateNowButton", go, GameTexts.rowIds.rateus_yes, rateWindow.RateNow);
		Button("RateLaterButton", go, GameTexts.rowIds.rateus_layer, rateWindow.RateLater);
		Button("RateNeverButton", go, GameTexts.rowIds.rateus_no, rateWindow.DontRateEver);
		// Back means "later", not "never".
		Back(go, rateWindow.RateLater);
	}

	// ------------------------------------------------------------ feeding

	void BuildFeeding()
	{
		GameObject go = Obj("Feeder", systems);
		feeder = go.AddComponent<Feeder>();
		// The Feeder receives the bottom bar created in BuildBottomBar.
		feeder.BottomUI = bottomUI;

		GameObject feedUIObject = UI("FeedUI", canvas, false);
		FeedGroupUI feedUI = feedUIObject.AddComponent<FeedGroupUI>();
		Text("FeedHint", feedUIObject, GameTexts.rowIds.tutorial_feed_2);
		GameObject holder = UI("FeedHolder", feedUIObject);
		feedUI.feedHolderTween = ScaleTween(holder);
		feedUI.seedsCounter = Label("SeedsCounter", holder, "0");
		// The seeds counter's transform becomes the feed particle target.
		seedsTarget = feedUI.seedsCounter.transform;
		feedUI.feeds = new FeedStats[10];
		for (int i = 0; i < 10; i++)
		{
			// A for loop shares one i across all iterations, so the lambdas need a copy. Without
			// index, every panel would read i after the loop ended, which is 10.
			int index = i;
			// A pal's stats panel follows it; tapping the panel feeds that pal.
			Button panel = Button("FeedStats" + i, feedUIObject, () => feeder.TryFeedChichen(index), () => feeder.TriggerFeedCostTween(index));
			FeedStats stats = panel.gameObject.AddComponent<FeedStats>();
			stats.levelLabel = Label("FeedLevel" + i, panel.gameObject);
			stats.nameLabel = Label("FeedName" + i, panel.gameObject);
			stats.weigthLabel = Label("FeedWeight" + i, panel.gameObject);
			stats.barFill = Fill("FeedBar" + i, panel.gameObject, 0f);
			// The max label takes a text row and is passed false.
			stats.maxLabel = Text("FeedMax" + i, panel.gameObject, GameTexts.rowIds.general_max, false);
			stats.tween = ScaleTween(panel.gameObject);
			feedUI.feeds[i] = stats;
		}
		Button("FeedDoneButton", feedUIObject, GameTexts.rowIds.general_done, feeder.ToggleFeedMode);
		// Done and Back both call ToggleFeedMode, the same call the feed button makes.
		Back(feedUIObject, feeder.ToggleFeedMode);
		// feedUI is assigned only after all ten panels are built.
		feeder.feedUI = feedUI;
	}

	// ------------------------------------------------------------ tutorial

	void BuildTutorial()
	{
		GameObject steps = UI("TutorialSteps", canvas);

		// The number only names the objects and picks the text. Position in StepTutorialWindows is
		// separate: step10 is entry 9 and step13 is entry 11.
		TutorialStep step1 = TextStep(steps, 1, GameTexts.rowIds.Tutorial_1);
		TutorialStep step2 = TextStep(steps, 2, GameTexts.rowIds.Tutorial_2);
		TutorialStep step3 = TextStep(steps, 3, GameTexts.rowIds.Tutorial_3);
		TutorialStep step4 = TextStep(steps, 4, GameTexts.rowIds.Tutorial_4);

		// "Here it is! Tap it.": the first chichen appears; tapping it past 15 eggnergy moves on.
		GameObject go = UI("TutorialSpawnStep", steps, false);
		ChichenSpawnTutorialStep spawn = go.AddComponent<ChichenSpawnTutorialStep>();
		spawn.label = Label("TutorialSpawnLabel", go);
		// The spawn step's tween scales its own label.
		spawn.tween = ScaleTween(spawn.label.gameObject);

		// "Fill your eggnergy bar": the full bar moves on (and opens the egg window).
		go = UI("TutorialFillStep", steps, false);
		Tutorial_EggnergyFill fill = go.AddComponent<Tutorial_EggnergyFill>();
		Text("TutorialFillText", go, GameTexts.rowIds.Tutorial_6);
		// The fill step's activate event writes its tutorial egg key. Its deactivate event is an
		// empty UnityEvent.
		fill.ActivateEvent = Event(fill.WriteTutorialEggKey);
		fill.DeactivateEvent = new UnityEvent();

		// "I wonder what's inside?": the step's own Gimme presses the egg window's and moves on.
		go = UI("TutorialEggStep", steps, false);
		TutorialStep egg = go.AddComponent<TutorialStep>();
		Text("TutorialEggText", go, GameTexts.rowIds.Tutorial_7);
		ButtonClickCaller caller = go.AddComponent<ButtonClickCaller>();
		caller.button = eggnergyGimmeButton;
		// The step's button presses the egg window's gimme button through ButtonClickCaller and
		// then calls MoveNext.
		Button("TutorialGimmeButton", go, GameTexts.rowIds.new_egg_giveme, caller.CallButton, tutorial.MoveNext);
		Events(egg);

		// "Let's wait for it to hatch": moves on when the first egg is ready.
		go = UI("TutorialWaitStep", steps, false);
		Tutorial_WaitForReady wait = go.AddComponent<Tutorial_WaitForReady>();
		Text("TutorialWaitText", go, GameTexts.rowIds.Tutorial_8);
		Events(wait);

		// "Your egg is ready! Tap on it": moves on when the reveal closes.
		go = UI("TutorialHatchStep", steps, false);
		Tutorial_WaitForCashEgg hatch = go.AddComponent<Tutorial_WaitForCashEgg>();
		Text("TutorialHatchText", go, GameTexts.rowIds.Tutorial_9);
		// The hatch step receives the reveal group from BuildReveal.
		hatch.bfd = bfd;
		Events(hatch);

		TutorialStep step10 = TextStep(steps, 10, GameTexts.rowIds.Tutorial_10);

		// "Tap those!": pots to break, one on each node.
		go = UI("TutorialPotsStep", steps, false);
		ChichenBreakableTutorialStep pots = go.AddComponent<ChichenBreakableTutorialStep>();
		Text("TutorialPotsText", go, GameTexts.rowIds.Tutorial_11);
		pots.label = Label("TutorialPotsLabel", go);
		pots.tween = ScaleTween(pots.label.gameObject);
		pots.prefab = Prefabs.BreakablePot.GetComponent<Breakable>();
		// The pot nodes form a root object in the world, not part of the canvas.
		GameObject nodes = Obj("TutorialPotNodes");
		pots.nodes = new Transform[]
		{
			At("PotNode0", nodes, -1.5f, -1f).transform,
			At("PotNode1", nodes, 1.5f, -1f).transform,
			At("PotNode2", nodes, -1.5f, -2.5f).transform,
			At("PotNode3", nodes, 1.5f, -2.5f).transform,
		};
		Events(pots);

		TutorialStep step13 = TextStep(steps, 13, GameTexts.rowIds.Tutorial_13);

		// Twelve entries. This order is the order the steps are listed in.
		tutorial.StepTutorialWindows = new TutorialStep[] { step1, step2, step3, step4, spawn, fill, egg, wait, hatch, step10, pots, step13 };

		// The later tutorials: hatch the first egg at once, the world arrows, the world discounts.
		go = UI("TapItTutorial", canvas, false);
		Text("TapItText", go, GameTexts.rowIds.Tutorial_14);
		tutorial.TapIt = go;

		go = UI("NewWorldTutorial", canvas, false);
		Text("NewWorldText1", go, GameTexts.rowIds.TutorialWorld_1);
		Text("NewWorldText2", go, GameTexts.rowIds.TutorialWorld_2);
		// OK saves the world key and then closes the new-world tutorial.
		Button("NewWorldTutorialButton", go, "OK", tutorial.SaveWorldKeyTutorial, tutorial.DisableNewWorldTutorial);
		tutorial.NewWorlds = go;

		go = UI("HalfDiscountTutorial", canvas, false);
		Text("HalfDiscountText", go, GameTexts.rowIds.world_discount_half);
		Button("HalfDiscountCloseButton", go, "OK", Hide(go));
		Back(go, Hide(go));
		// The discount tutorial closes itself with OK or Back.
		tutorial.HalfDiscountTutorial = go;

		go = UI("LogFullTutorial", canvas, false);
		// The log-full tutorial's label is left empty here and handed to the tutorial manager.
		tutorial.LogFullLabel = Label("LogFullLabel", go);
		Button("LogFullCloseButton", go, "OK", Hide(go));
		Back(go, Hide(go));
		tutorial.LogFullTutorial = go;
	}

	/// <summary>A tutorial window with one text and a next button.</summary>
	TutorialStep TextStep(GameObject parent, int number, GameTexts.rowIds text)
	{
		GameObject go = UI("TutorialStep" + number, parent, false);
		TutorialStep step = go.AddComponent<TutorialStep>();
		Text("TutorialText" + number, go, text);
		// Every text step moves on through the tutorial manager's MoveNext.
		Button("TutorialNext" + number, go, ">", tutorial.MoveNext);
		Events(step);
		return step;
	}

	/// <summary>
	/// Gives a step new, empty Activate and Deactivate UnityEvents, so neither is null.
	/// </summary>
	static void Events(TutorialStep step)
	{
		step.ActivateEvent = new UnityEvent();
		step.DeactivateEvent = new UnityEvent();
	}

	// ------------------------------------------------------------ tools in the game

	void BuildDebugTools()
	{
		debugTools = UI("DebugTools", canvas, false);

		Button hackButton = Button("DebugEggnergyHackButton", debugTools, "Fill eggnergy");
		// The hack component is added on the button and its OnTap bound in the same statement.
		hackButton.onClick.AddListener(hackButton.gameObject.AddComponent<Debug_EggnergyHack>().OnTap);
		string[] kinds = { "DebugTargetLabel", "DebugCurrentLabel", "DebugLevelLabel" };
		for (int i = 0; i < kinds.Length; i++)
		{
			TextMeshProUGUI label = Label(kinds[i], debugTools);
			Debug_EggnergyTarget target = label.gameObject.AddComponent<Debug_EggnergyTarget>();
			target.label = label;
			// type follows the order of kinds: 0 target, 1 current, 2 level.
			target.type = i;
		}

		GameObject notificationText = UI("NotificationsDebugText", debugTools);
		notificationText.AddComponent<Text>();
		// The text and its debug component share one object.
		notificationText.AddComponent<NotificationsDebugText>();

		// Runs its loot draws when the tools open (Start).
		LootTableTesting loot = Obj("LootTableTester", debugTools).AddComponent<LootTableTesting>();
		// Two loot tests built from parallel id and weight arrays.
		loot.tests = new LootTableTestingNode[]
		{
			LootTest(new[] { 1, 2, 3 }, new[] { 6, 1, 5 }),
			LootTest(new[] { 10, 20 }, new[] { 0, 4 }),
		};

		// Space captures the reveal area, P the whole screen (key command).
		ScreenTakerExample screenTaker = Obj("ScreenTakerExample", debugTools).AddComponent<ScreenTakerExample>();
		screenTaker.exampleMaterial = new Material();
		// The material only gets a name here.
		screenTaker.exampleMaterial.name = "ScreenTakerExample";
		// The capture rect is the reveal group's rect, the same area the share action uses.
		screenTaker.rect = bfd.GetComponent<RectTransform>();

		// Space shows an ad when one is ready; it logs readiness every frame, so it is off until toggled.
		GameObject adsTest = Obj("AdsTest", debugTools, false);
		adsTest.AddComponent<adstest>();
		// The button flips the object's own active state each press.
		Button("DebugAdsTestButton", debugTools, "Ads test on/off", () => adsTest.SetActive(!adsTest.activeSelf));

		// Weapons on UserStats: add one, use it until it breaks.
		WeaponScriptableData weapon = ScriptableObject.CreateInstance<WeaponScriptableData>();
		// One weapon asset is created at build time. Every Add weapon press passes that same
		// instance to UserStats.
		weapon.name = "Stick";
		weapon.weaponName = "Stick";
		weapon.ID = 0;
		Button("DebugAddWeaponButton", debugTools, "Add weapon", () => UserStats.AddWeapon(weapon));
		Button("DebugUseWeaponButton", debugTools, "Use weapon", () => UserStats.UseStat(StatType.strength));

		// Seeds for feeding (nothing in the game gives them yet).
		Button("DebugAddSeedsButton", debugTools, "Add 10 seeds", () => feeder.seeds += 10);

		// A room from RoomManager, set up over the garden.
		Button("DebugRoomButton", debugTools, "Load room", LoadRoom);
		// Nothing in the scripts lowers a chichen's hp: in Unity its death animation's event calls ChichenKilled.
		Button("DebugKillRoomButton", debugTools, "Kill room chichens", () => { foreach (ChichenController c in new System.Collections.Generic.List<ChichenController>(Room.spawnedChichens.Values)) c.ChichenKilled(); });

		// The tools close through Hide, by X or by Back.
		Button("DebugCloseButton", debugTools, "X", Hide(debugTools));
		Back(debugTools, Hide(debugTools));
	}

	/// <summary>
	/// Pairs ids[i] with weights[i]. weights must be at least as long as ids or the loop throws,
	/// and extra weights are ignored. The first test gives ids 1, 2 and 3 the weights 6, 1 and 5.
	/// </summary>
	static LootTableTestingNode LootTest(int[] ids, int[] weights)
	{
		LootTableTestingNode node = new LootTableTestingNode();
		node.TestingValues = new LootTableTestingPair[ids.Length];
		for (int i = 0; i < ids.Length; i++)
			node.TestingValues[i] = new LootTableTestingPair { ID = ids[i], Weight = weights[i] };
		return node;
	}

	/// <summary>The room the debug button loaded, if any.</summary>
	public static RoomData Room;

	/// <summary>
	/// Replaces any room loaded before. The old room's chichens are removed and its object
	/// destroyed first, so the static Room points to at most one room.
	/// </summary>
	static void LoadRoom()
	{
		if (Room != null)
		{
			Room.ForceRemoveChichens();
			UnityEngine.Object.Destroy(Room.gameObject);
		}
		// Each press makes a new copy of RoomManager.roomToCreate.
		Room = UnityEngine.Object.Instantiate(RoomManager.roomToCreate);
		Room.name = "Room";
		// The three room events only log.
		Room.DoorSelected += () => Debug.Log("Room: door selected");
		Room.WorldDoorSelected += () => Debug.Log("Room: world door selected");
		Room.roomFinished += () => Debug.Log("Room: finished");
		// InitRoom runs after the handlers are attached, so any of those events raised during
		// setup reach them.
		Room.InitRoom();
	}
}
