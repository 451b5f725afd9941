// The game's prefab assets, built from its own components as the Unity editor's prefab files would hold
// them (prefab files are engine assets and are not written; art is blank): the ones the game loads by
// path are registered with the stand-in's Resources, the ones scenes reference are kept in the public
// fields below for the scene code.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Prefabs
{
	// Physics layers (the project's user layers; Unity's first user layer is 8). PlayerGameInput's
	// masks are built from these: chichenLayer, interactableMask, doorMask.
	public const int ChichenLayer = 8;       // chichens (taps pop them)
	public const int InteractableLayer = 9;  // Tapper objects: coins, pots, door openers, the ad offer
	public const int DoorLayer = 10;         // room doors (GameDoor), checked before anything else

	// Resources paths the game loads.
	public const string ChichenPath = "Prefabs/Chichen";            // ChichenPool: LoadAll<ChichenController>("Prefabs")[0]
	public const string SettingPath = "RoomSets/Setting_";          // Garden.LoadSetting: + eWorlds name
	public const string RoomPath = "Rooms/Room_";                   // RoomManager.GetRandomRoom: + 0..RoomPoolLimit-1
	public const int RoomCount = 3;

	/// <summary>Replaces Resources/Prefabs/Chichen.prefab: one chichen of the pool.</summary>
	public static GameObject Chichen;

	/// <summary>Replaces Resources/RoomSets/Setting_&lt;world&gt;.prefab, indexed by eWorlds: the garden's props.</summary>
	public static GameObject[] Settings;

	/// <summary>Replaces Resources/Rooms/Room_0..2.prefab: rooms RoomManager deals.</summary>
	public static GameObject[] Rooms;

	/// <summary>Replaces the currency particle prefab (ParticleManager.prefab): a coin/gem icon flying to its label.</summary>
	public static GameObject CurrencyParticle;

	/// <summary>Replaces the eggnergy particle prefab (ParticleManager.eggnergyPrefab): flies to the bar, one trail per rarity.</summary>
	public static GameObject EggnergyParticle;

	/// <summary>Replaces the gold coin prefab (DropsManager's GenericPool._ObjectPrefab): a tappable coin drop.</summary>
	public static GameObject GoldCoin;

	/// <summary>Replaces the vase explosion particle prefab (GameParticleManager.particlePrefabs[VaseExplode]).</summary>
	public static GameObject VaseExplode;

	/// <summary>Replaces the chichen explosion particle prefab (GameParticleManager.particlePrefabs[ChichenExplosion]).</summary>
	public static GameObject ChichenExplosion;

	/// <summary>GameParticleManager.particlePrefabs: one prefab per eGameParticle value, in its order.</summary>
	public static GameObject[] GameParticles;

	/// <summary>Replaces the breakable pot prefab (ChichenBreakableTutorialStep.prefab; rooms hold copies).</summary>
	public static GameObject BreakablePot;

	/// <summary>Replaces the small decoration prefab the settings' PrefabSpawners may place.</summary>
	public static GameObject Sprout;

	/// <summary>
	/// Builds every prefab anew (Host.Reset forgets objects and resources) and registers the ones the
	/// game loads by path.
	/// </summary>
	public static void Register()
	{
		CurrencyParticle = BuildCurrencyParticle();
		EggnergyParticle = BuildEggnergyParticle();
		GoldCoin = BuildGoldCoin();
		VaseExplode = BuildGameParticle("VaseExplode", eGameParticle.VaseExplode);
		ChichenExplosion = BuildGameParticle("ChichenExplosion", eGameParticle.ChichenExplosion);
		GameParticles = new GameObject[Enum.GetNames(typeof(eGameParticle)).Length];
		GameParticles[(int)eGameParticle.VaseExplode] = VaseExplode;
		GameParticles[(int)eGameParticle.ChichenExplosion] = ChichenExplosion;
		BreakablePot = BuildPot("BreakablePot", null);
		Sprout = BuildSprout();

		Chichen = BuildChichen();
		Host.RegisterResource(ChichenPath, Chichen);

		string[] worlds = Enum.GetNames(typeof(eWorlds));
		Settings = new GameObject[worlds.Length];
		for (int i = 0; i < worlds.Length; i++)
		{
			Settings[i] = BuildSetting((eWorlds)i);
			Host.RegisterResource(SettingPath + worlds[i], Settings[i]);
		}

		Material decal = new Material { name = "RoomDecal" };
		Rooms = new GameObject[RoomCount];
		for (int i = 0; i < RoomCount; i++)
		{
			Rooms[i] = BuildRoom(i, decal);
			Host.RegisterResource(RoomPath + i, Rooms[i]);
		}
	}

	// ------------------------------------------------------------------ the chichen

	/// <summary>
	/// Saved inactive, as a pool's prefab: ChichenPool.PremakeChichens keeps a spare copy in the pool
	/// without showing it, and InjectSpriterData activates a copy once it has its data.
	/// </summary>
	static GameObject BuildChichen()
	{
		GameObject go = Root("Chichen", false);
		go.layer = ChichenLayer;

		SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
		renderer.sprite = Art("Chichens/chichen_idle_0");

		// The chichen's animator controller: the actions fire Reset then their own trigger; Pop and
		// Dead are bools the code reads and clears.
		Animator animator = go.AddComponent<Animator>();
		animator.AddState("Idle");
		animator.AddState("Reset");
		animator.AddState("Walk");
		animator.AddState("Eat");
		animator.AddTransition("Any", "Reset", "Reset");
		animator.AddTransition("Any", "Walk", "Walk");
		animator.AddTransition("Any", "Eat", "Eat");
		animator.AddTransition("Any", "Idle", "Idle");

		CircleCollider2D collider = go.AddComponent<CircleCollider2D>();
		collider.radius = 0.5f;

		ChichenController controller = go.AddComponent<ChichenController>();
		ChichenAgent agent = go.AddComponent<ChichenAgent>();
		ChichenStats stats = go.AddComponent<ChichenStats>();
		ChichenSpriter spriter = go.AddComponent<ChichenSpriter>();
		Kit.Set(spriter, "mRenderer", renderer);
		Kit.Set(controller, "spriter", spriter);
		controller.agent = agent;
		controller.stats = stats;
		controller.DropValue = 0;

		DynamicSorting sorting = go.AddComponent<DynamicSorting>();
		sorting.hasLinkedRenderers = false;
		Kit.Set(sorting, "linkedRenderers", new SpriteRenderer[0]);

		go.AddComponent<ChichenActionWalk>();
		go.AddComponent<ChichenActionIdle>();
		ChichenActionIdle eat = go.AddComponent<ChichenActionIdle>();
		eat.action = eChichenAction.Eat;
		eat.minTime = 2f;
		eat.maxTime = 4f;
		go.AddComponent<ChichenActionPop>();
		go.AddComponent<ForcedChichenAction_WalkHome>();
		go.AddComponent<ChichenPoolReturner>();
		return go;
	}

	// ------------------------------------------------------------------ garden settings

	/// <summary>
	/// A world's garden props: the background (drawn on the BG sorting layer), decorations sorted by
	/// height, and two spawners that may place a sprout.
	/// </summary>
	static GameObject BuildSetting(eWorlds world)
	{
		string w = world.ToString();
		GameObject go = Root("Setting_" + w);

		GameObject bg = Child("Background_" + w, go, 0f, -1.3f);
		SpriteRenderer bgRenderer = bg.AddComponent<SpriteRenderer>();
		bgRenderer.sprite = Art("Settings/" + w + "_background");
		bg.AddComponent<FixMaterialSort>().mRenderer = bgRenderer;

		Vector2[] props = { new Vector2(-2.2f, 0.7f), new Vector2(2.2f, 0.7f), new Vector2(-2.2f, -3.3f), new Vector2(2.2f, -3.3f) };
		for (int i = 0; i < props.Length; i++)
		{
			GameObject prop = Child("Prop_" + w + "_" + i, go, props[i].x, props[i].y);
			SpriteRenderer propRenderer = prop.AddComponent<SpriteRenderer>();
			propRenderer.sprite = Art("Settings/" + w + "_prop_" + i);
			Kit.Set(prop.AddComponent<DynamicSorting>(), "linkedRenderers", new SpriteRenderer[0]);
			Kit.Set(prop.AddComponent<RandomFlipper>(), "mRenderer", propRenderer);
		}

		Vector2[] spawners = { new Vector2(-1f, 0.75f), new Vector2(1f, -3.3f) };
		for (int i = 0; i < spawners.Length; i++)
		{
			PrefabSpawner spawner = Child("PropSpawner_" + w + "_" + i, go, spawners[i].x, spawners[i].y).AddComponent<PrefabSpawner>();
			spawner.prefab = Sprout;
			spawner.SpawnChance = 4;
		}
		return go;
	}

	static GameObject BuildSprout()
	{
		GameObject go = Root("Sprout");
		SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
		renderer.sprite = Art("Settings/sprout");
		Kit.Set(go.AddComponent<DynamicSorting>(), "linkedRenderers", new SpriteRenderer[0]);
		Kit.Set(go.AddComponent<RandomFlipper>(), "mRenderer", renderer);
		return go;
	}

	// ------------------------------------------------------------------ rooms

	/// <summary>
	/// A room: floor, targets, spawners, terrain, an initializer per room type (Normal, Stamina and
	/// Boss; the others fall back to Normal), two doors and the breakable pots.
	/// </summary>
	static GameObject BuildRoom(int index, Material decal)
	{
		GameObject go = Root("Room_" + index);
		RoomData room = go.AddComponent<RoomData>();
		room.DecalMaterial = decal;
		room.MaxChichenSpawn = 10;
		room.hasCollider = false;

		GameObject floor = Child("RoomFloor", go, 0f, -1.3f);
		room.FloorRenderer = floor.AddComponent<SpriteRenderer>();
		room.FloorRenderer.sprite = Art("Rooms/floor");

		// Layouts differ a little from room to room.
		float shift = (index - 1) * 0.5f;

		GameObject targets = Child("RoomTargets", go);
		Vector2[] targetPoints = { new Vector2(-1.5f + shift, -0.5f), new Vector2(1.5f, -0.5f - shift), new Vector2(-1.5f, -2.5f + shift), new Vector2(1.5f - shift, -2.5f), new Vector2(0f, -1.5f) };
		for (int i = 0; i < targetPoints.Length; i++)
			Child("RoomTarget" + i, targets, targetPoints[i].x, targetPoints[i].y);
		room.targetsParent = targets.transform;

		GameObject spawners = Child("RoomSpawners", go);
		Vector2[] spawnPoints = { new Vector2(-1f, -1f), new Vector2(1f, -1f - shift), new Vector2(0f, -2.5f) };
		for (int i = 0; i < spawnPoints.Length; i++)
			Child("RoomSpawner" + i, spawners, spawnPoints[i].x, spawnPoints[i].y);
		room.chichenSpawnersParent = spawners.transform;

		room.terrain = Child("RoomTerrain", go).AddComponent<Ferr2DT_PathTerrain>();

		GameObject inits = Child("RoomInitializers", go);
		room.initializers = new RoomInitBase[Enum.GetNames(typeof(eRoomType)).Length];

		GameObject normal = Child("InitNormal", inits, 0f, 0f, false);
		room.initializers[(int)eRoomType.Normal] = Initializer<RoomInitBase>(normal);
		Child("NormalObstacle0", normal, -1.2f + shift, -1.8f).AddComponent<PolyNavObstacle>();
		Child("NormalObstacle1", normal, 1.2f, -1.2f + shift).AddComponent<PolyNavObstacle>();

		GameObject stamina = Child("InitStamina", inits, 0f, 0f, false);
		room.initializers[(int)eRoomType.Stamina] = Initializer<RoomInitBase>(stamina);
		GameObject pool = Child("StaminaPool", stamina, 0f, -1.5f);
		pool.AddComponent<SpriteRenderer>().sprite = Art("Rooms/stamina_pool");
		pool.AddComponent<RoomInitStaminaPool>();
		Child("StaminaObstacle", stamina, 0f, -1.5f).AddComponent<PolyNavObstacle>();

		GameObject boss = Child("InitBoss", inits, 0f, 0f, false);
		room.initializers[(int)eRoomType.Boss] = Initializer<RoomInitBoss>(boss);
		Child("BossSpawner", boss, 0f, -1.5f).AddComponent<BossSpawner>();

		GameObject doors = Child("RoomDoors", go);
		BuildDoor("RoomDoor", doors, -1.6f, 0.4f, GameDoor.DoorType.Room);
		BuildDoor("WorldDoor", doors, 1.6f, 0.4f, GameDoor.DoorType.World);
		room.doorsNode = doors.transform;

		// Enabled by InitRoom once the tutorial is over; each broken pot pays the room's bonus coins.
		GameObject breakables = Child("RoomBreakables", go);
		Vector2[] potPoints = { new Vector2(-2f, -3f), new Vector2(2f, -0.8f + shift) };
		for (int i = 0; i < potPoints.Length; i++)
		{
			GameObject pot = BuildPot("RoomPot" + i, breakables);
			pot.transform.localPosition = new Vector3(potPoints[i].x, potPoints[i].y, 0f);
			Breakable breakable = pot.GetComponent<Breakable>();
			// Inspector: destroyedEvent + RoomData.SpawnBonusCoins(this pot's Transform), before the pot hides.
			breakable.destroyedEvent = new UnityEvent();
			breakable.destroyedEvent.AddListener(Persistent(pot.transform, "SpawnRoomBonusCoins"));
			breakable.destroyedEvent.AddListener(pot.GetComponent<GameParticlePlayer>().CallParticle);
			breakable.destroyedEvent.AddListener(pot.GetComponent<GoldDropper>().DropGold);
			breakable.destroyedEvent.AddListener(Persistent(pot, "SetInactive"));
		}
		room.Breakables = breakables;
		return go;
	}

	static T Initializer<T>(GameObject go) where T : RoomInitBase
	{
		T init = go.AddComponent<T>();
		init.roomInitCall = new UnityEvent();
		return init;
	}

	/// <summary>
	/// A door: its collider on the door layer (PlayerGameInput taps it first), an animator with the
	/// Tap trigger, the door, back and skull renderers, and an opener on the interactable layer at the
	/// same place: RoomData.OpenDoors "taps" it (ForceInteractablesInput) and it opens the door.
	/// </summary>
	static GameDoor BuildDoor(string name, GameObject parent, float x, float y, GameDoor.DoorType type)
	{
		GameObject go = Child(name, parent, x, y);
		go.layer = DoorLayer;
		SpriteRenderer door = go.AddComponent<SpriteRenderer>();
		door.sprite = Art("DoorSkins/door");
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(1f, 1.2f);

		Animator animator = go.AddComponent<Animator>();
		animator.AddState("Closed");
		animator.AddState("Open");
		animator.AddState("Tapped");
		animator.AddTransition("Any", "Tap", "Tapped");

		GameDoor gameDoor = go.AddComponent<GameDoor>();
		gameDoor.animatorController = animator;
		gameDoor.type = type;
		gameDoor.worldType = eWorlds.Forest;
		Kit.Set(gameDoor, "DoorRenderer", door);
		Kit.Set(gameDoor, "BackRenderer", Child(name + "Back", go).AddComponent<SpriteRenderer>());
		SpriteRenderer skull = Child(name + "Skull", go, 0f, 0.7f).AddComponent<SpriteRenderer>();
		skull.sprite = Art("DoorSkins/floor1");
		Kit.Set(gameDoor, "SkullRenderer", skull);

		GameObject opener = Child(name + "Opener", go);
		opener.layer = InteractableLayer;
		opener.AddComponent<CircleCollider2D>().radius = 0.3f;
		Tapper tapper = opener.AddComponent<Tapper>();
		tapper.EditorTap = new UnityEvent();
		tapper.EditorTap.AddListener(gameDoor.Open);
		return gameDoor;
	}

	// ------------------------------------------------------------------ drops, pots, particles

	/// <summary>
	/// A pot: tapped through its Tapper on the interactable layer, shakes on each hit, breaks into the
	/// vase explosion and hides. Under a parent it is part of that prefab (a room's pots).
	/// </summary>
	static GameObject BuildPot(string name, GameObject parent)
	{
		GameObject go = parent == null ? Root(name) : Child(name, parent);
		go.layer = InteractableLayer;
		go.AddComponent<SpriteRenderer>().sprite = Art("Props/pot");
		go.AddComponent<CircleCollider2D>().radius = 0.4f;
		Kit.Set(go.AddComponent<DynamicSorting>(), "linkedRenderers", new SpriteRenderer[0]);

		Tapper tapper = go.AddComponent<Tapper>();
		tapper.EditorTap = new UnityEvent();

		ScaleTweener tween = go.AddComponent<ScaleTweener>();
		Kit.Set(tween, "tweener", Kit.Curve(0.15f, 0.25f));
		tween.OriginalScale = Vector3.one;

		GameParticlePlayer particle = go.AddComponent<GameParticlePlayer>();
		particle.ParticleType = eGameParticle.VaseExplode;
		GoldDropper dropper = go.AddComponent<GoldDropper>();

		Breakable breakable = go.AddComponent<Breakable>();
		breakable.tapper = tapper;
		breakable.tween = tween;
		breakable.MinHP = 1;
		breakable.MaxHP = 4;
		breakable.hittedEvent = new UnityEvent();
		breakable.destroyedEvent = new UnityEvent();
		breakable.destroyedEvent.AddListener(particle.CallParticle);
		breakable.destroyedEvent.AddListener(dropper.DropGold);
		breakable.destroyedEvent.AddListener(Persistent(go, "SetInactive"));
		return go;
	}

	/// <summary>
	/// A coin of DropsManager's pool, saved inactive: the pool's EnableAtPosition shows it (Gold's
	/// OnEnable then keeps it inside the garden). Tapping it (Tapper.EditorTap) collects it; Gold.Tapped
	/// returns it to its pool.
	/// </summary>
	static GameObject BuildGoldCoin()
	{
		GameObject go = Root("GoldCoin", false);
		go.layer = InteractableLayer;
		go.AddComponent<SpriteRenderer>().sprite = Art("Drops/coin");
		go.AddComponent<CircleCollider2D>().radius = 0.3f;
		Kit.Set(go.AddComponent<DynamicSorting>(), "linkedRenderers", new SpriteRenderer[0]);
		PoolObject poolObject = go.AddComponent<PoolObject>();
		Gold gold = go.AddComponent<Gold>();
		gold.isGold = true;
		gold.canDespawn = true;
		gold.Tapped = new UnityEvent();
		gold.Tapped.AddListener(poolObject.ReturnObject);
		Tapper tapper = go.AddComponent<Tapper>();
		tapper.EditorTap = new UnityEvent();
		tapper.EditorTap.AddListener(gold.OnTap);
		return go;
	}

	/// <summary>
	/// A UI icon flying to its currency label; saved inactive, CurvedAnimation.Play shows it.
	/// </summary>
	static GameObject BuildCurrencyParticle()
	{
		GameObject go = UIRoot("CurrencyParticle");
		Image image = go.AddComponent<Image>();
		image.sprite = Art("UI/coin");
		CurvedAnimation animation = go.AddComponent<CurvedAnimation>();
		animation._renderer = image;
		animation.particles = new GameObject[0];
		animation.speed = 0.04f;
		return go;
	}

	/// <summary>
	/// The eggnergy orb flying to the bar; saved inactive. particles[0..2] are the common, uncommon and
	/// rare trails (legacy ParticleEmitters) that ParticleManager.SpawnEggnergy switches.
	/// </summary>
	static GameObject BuildEggnergyParticle()
	{
		GameObject go = UIRoot("EggnergyParticle");
		Image image = go.AddComponent<Image>();
		image.sprite = Art("UI/eggnergy");
		CurvedAnimation animation = go.AddComponent<CurvedAnimation>();
		animation._renderer = image;
		animation.speed = 0.04f;
		string[] trails = { "EggnergyTrailCommon", "EggnergyTrailUncommon", "EggnergyTrailRare" };
		animation.particles = new GameObject[trails.Length];
		for (int i = 0; i < trails.Length; i++)
		{
			GameObject trail = Child(trails[i], go, 0f, 0f, i == 0);
			trail.AddComponent<ParticleEmitter>();
			animation.particles[i] = trail;
		}
		return go;
	}

	/// <summary>
	/// A pooled effect; saved inactive so that GameParticleManager's pool holds hidden copies, and its
	/// GameParticle returns it to the pool a second after SpawnParticle shows it.
	/// </summary>
	static GameObject BuildGameParticle(string name, eGameParticle type)
	{
		GameObject go = Root(name, false);
		go.AddComponent<ParticleSystem>();
		GameParticle particle = go.AddComponent<GameParticle>();
		particle.type = type;
		particle.delayTime = 1f;
		return go;
	}

	// ------------------------------------------------------------------ helpers

	/// <summary>A prefab asset's root (never live; Instantiate makes the live copies).</summary>
	static GameObject Root(string name, bool active = true)
	{
		GameObject go = Host.CreatePrefab(name);
		if (!active)
			go.SetActive(false);
		return go;
	}

	static GameObject UIRoot(string name)
	{
		GameObject go = Root(name, false);
		go.AddComponent<RectTransform>();
		return go;
	}

	/// <summary>An object inside a prefab, at local (x, y); made as an asset so no Awake runs while building.</summary>
	static GameObject Child(string name, GameObject parent, float x = 0f, float y = 0f, bool active = true)
	{
		GameObject go = Host.CreatePrefab(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		if (!active)
			go.SetActive(false);
		return go;
	}

	static Sprite Art(string name)
	{
		return new Sprite { name = name };
	}

	/// <summary>
	/// An inspector persistent call that carries an argument (GameObject.SetActive(false),
	/// RoomData.SpawnBonusCoins(transform)): a listener bound to its target object, so that Instantiate
	/// points the copy's listener at the copied object, as Unity's serialized calls do.
	/// </summary>
	static UnityAction Persistent(UnityEngine.Object target, string call)
	{
		MethodInfo method = typeof(Prefabs).GetMethod(call, BindingFlags.NonPublic | BindingFlags.Static);
		return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method);
	}

	// Persistent call: GameObject.SetActive(false) on the bound object.
	static void SetInactive(GameObject go)
	{
		go.SetActive(false);
	}

	// Persistent call: the room's RoomData.SpawnBonusCoins(this pot's Transform).
	static void SpawnRoomBonusCoins(Transform pot)
	{
		RoomData room = pot.GetComponentInParent<RoomData>();
		if (room != null)
			room.SpawnBonusCoins(pot);
	}
}
