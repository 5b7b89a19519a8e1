/*
 * Builds every scene in code and restarts the game from a clean state. The first call to Start
 * registers one builder per scene name with Host, hands Prefabs to Host.Build and records every
 * mutable static field of the game's assembly. Each later call resets Host, writes those recorded
 * values back and loads MenuPage. Each builder makes objects through small helpers (Obj, Button,
 * Text, Box), then fills in the script fields. Theme calls Level and Enemy for its levels, and
 * these use the bullet and blood prefabs that Prefabs stores in static fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MarketPlace;
using UnityEngine;

/// <summary>
/// What each scene the game loads would hold, built in code (Unity's scene files are not written): the
/// objects, their scripts and the values an inspector would give them, created in an order that lets
/// each Start find what it looks up. Art and sound are blank placeholders: named textures and clips.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Filled by Prefabs and read by Theme (the bullet for every gun slot) and Enemy (the blood
	/// effect), so Prefabs must have run before a Theme scene is built.
	/// </summary>
	static GameObject bullet, blood;
	/// <summary>
	/// Gun prices by gun index 0 to 4; gun 0 is free. Store and GunChoice each receive a clone, so
	/// a script changing its copy leaves this table as it is.
	/// </summary>
	static readonly int[] gunCosts = { 0, 10000, 25000, 50000, 100000 };
	/// <summary>
	/// Static field values recorded on the first Start; null before then, which is how Start tells
	/// its first call from a restart.
	/// </summary>
	static Dictionary<FieldInfo, object> initial;

	/// <summary>A new start: empty engine, the game's static state as at launch, the menu loaded.</summary>
	public static void Start()
	{
		// Registration and the snapshot happen once, so every later Start restores the values
		// recorded on the first run.
		if (initial == null)
		{
			Host.scenes["MenuPage"] = Menu;
			Host.scenes["SelectLevelPage"] = SelectLevel;
			Host.scenes["SettingPage"] = Setting;
			Host.scenes["StorePage"] = Store;
			Host.scenes["GunSelection"] = GunChoice;
			Host.scenes["LoadingScene"] = Loading;
			for (int k = 1; k <= 5; k++)
			{
				// The copy is needed because a for loop shares one k across all iterations;
				// without it every lambda would read k after the loop, 6, and build Theme(6).
				int theme = k;
				Host.scenes["Theme_" + k] = () => Theme(theme);
			}
			Host.Build(Prefabs);
			// Takes static fields of every visibility on every type in GameManager's assembly. It
			// skips constants, readonly fields and delegate-typed fields, so those three kinds
			// keep whatever they hold across restarts.
			initial = typeof(GameManager).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(System.Delegate))).ToDictionary(f => f, f => f.GetValue(null));
		}
		// The engine is emptied first, then the statics are put back, then the menu is built, so
		// menu scripts start against launch-time values.
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> f in initial)
			f.Key.SetValue(null, f.Value is System.Array ? ((System.Array)f.Value).Clone() : f.Value);
		Host.Load("MenuPage");
	}

	// ---- parts ----
	static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		// The parent is set before localPosition, so x, y and z are relative to the parent, or
		// world coordinates when parent is null.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}
	static Texture Tex(string name) { return new Texture { name = name }; }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static AudioSource Sound(string name, string clip)
	{
		AudioSource s = Obj(name, null).AddComponent<AudioSource>();
		s.clip = Clip(clip);
		return s;
	}
	/// <summary>A GUI texture centred on a viewport point; a higher z is drawn and hit over a lower one.</summary>
	static GUITexture Button(string name, float x, float y, float w = 160, float h = 60, Transform parent = null, float z = 1)
	{
		GUITexture t = Obj(name, parent, x, y, z).AddComponent<GUITexture>();
		t.texture = Tex(name);
		// The inset centres a w×h pixel rect on the viewport point; the defaults 160×60 give (-80,
		// -30, 160, 60).
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return t;
	}
	static GUIText Text(string name, float x, float y, Transform parent = null)
	{
		GUIText t = Obj(name, parent, x, y, 1).AddComponent<GUIText>();
		t.fontSize = 24;
		return t;
	}
	static MoveUIBase Slide(Component element)
	{
		// The element starts hidden, and only MoveUIBase.CallStart shows it.
		element.gameObject.SetActive(false);
		return element.gameObject.AddComponent<MoveUIBase>();
	}
	/// <summary>A solid object: a box collider of the given size and a renderer.</summary>
	static GameObject Box(string name, Transform parent, Vector3 at, Vector3 size)
	{
		GameObject g = Obj(name, parent, at.x, at.y, at.z);
		// The only solid in a Box is this collider; its size is the full box size, centred on the
		// object.
		g.AddComponent<Collider>().size = size;
		g.AddComponent<MeshRenderer>();
		return g;
	}
	static Camera MainCamera(Vector3 at, Transform parent = null)
	{
		GameObject g = Obj("Main Camera", parent, at.x, at.y, at.z);
		// The MainCamera tag is what Camera.main looks up, and the GUILayer lets this camera
		// hit-test GUI elements.
		g.tag = "MainCamera";
		g.AddComponent<GUILayer>();
		return g.AddComponent<Camera>();
	}
	static void Clicks() { Obj("ClickEventManager", null).AddComponent<ClickEventManager>(); }

	static void Prefabs()
	{
		bullet = Obj("Bullet", null);
		bullet.tag = "Bullet";
		bullet.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		bullet.AddComponent<Bullet>();
		bullet.AddComponent<TrailRenderer>();
		Obj("BulletMesh", bullet.transform).AddComponent<MeshRenderer>();
		Host.Prefab(bullet);
		blood = Obj("Blood", null);
		blood.AddComponent<MeshRenderer>();
		Host.Prefab(blood);
		// Only these three model names are built and stored in Host.resources; each has a body box
		// spanning y 0.3 to 1.5 and a head box spanning 1.55 to 2.05.
		foreach (string name in new[] { "Theme1Character", "Theme2Character", "Theme4Character" })
		{
			GameObject model = Obj(name, null);
			model.AddComponent<Animator>();
			Part("body", model, 0.9f, new Vector3(0.6f, 1.2f, 0.4f));
			Part("head", model, 1.8f, new Vector3(0.5f, 0.5f, 0.5f));
			Host.resources[name] = Host.Prefab(model);
		}
	}
	static void Part(string name, GameObject model, float y, Vector3 size)
	{
		GameObject part = Box(name, model.transform, new Vector3(0, y, 0), size);
		// Every body part is tagged Enemy and carries an EnemyChild and a Rigidbody.
		part.tag = "Enemy";
		part.AddComponent<EnemyChild>();
		part.AddComponent<Rigidbody>();
	}

	// ---- scenes ----
	static void Menu()
	{
		MainCamera(new Vector3(0, 1, -10));
		Obj("MenuManager", null).AddComponent<MenuManager>();
		AudioSource music = Sound("Music", "menuMusic");
		// The music is tagged AudioSource and marked DontDestroy.
		music.tag = "AudioSource";
		music.gameObject.AddComponent<DontDestroy>();
		MenuPage page = Obj("MenuPage", null).AddComponent<MenuPage>();
		// The background is at z 0 so the title and everything else at z 1 draws over it.
		page._menuBg = Button("menuBg", 0.5f, 0.5f, 1280, 800, null, 0).gameObject;
		page._title = Button("title", 0.5f, 0.88f, 600, 100).gameObject;
		GameObject man = Obj("character", null, -5, -2, 2);
		RandomizeCharacter look = man.AddComponent<RandomizeCharacter>();
		man.AddComponent<Animator>();
		look._textures = new[] { Tex("skin1"), Tex("skin2"), Tex("skin3") };
		look._coatTextures = new[] { Tex("coat1"), Tex("coat2") };
		look._mat = Obj("body", man.transform).AddComponent<SkinnedMeshRenderer>();
		look._coat = Obj("coatMesh", man.transform).AddComponent<MeshRenderer>();
		look.cap1Obj = Obj("cap1", man.transform);
		look.cap2Obj = Obj("cap2", man.transform);
		look.coatObj = Obj("coat", man.transform);
		man.AddComponent<MenuLightParticle>()._particle = Obj("lightParticle", man.transform);
		page._charactor = man;
		// The menu's buttons are solid boxes in the world, not GUI textures, so a tap reaches them
		// through the camera.
		page._playBtn = Box("playbtn", null, new Vector3(0, 0.5f, 0), new Vector3(3, 1, 0.5f));
		page._settingBtn = Box("settingbtn", null, new Vector3(-4, -2, 0), new Vector3(2, 1, 0.5f));
		page._storeBtn = Box("storebtn", null, new Vector3(4, -2, 0), new Vector3(2, 1, 0.5f));
		page._moregames = Box("moregames", null, new Vector3(0, -2, 0), new Vector3(2, 1, 0.5f));
		Obj("car", null, 6, 2, 5).AddComponent<CarRotator>();
		Obj("gunModel", null, 5, 3, 5).AddComponent<GunRotate>();
		GameObject water = Obj("water", null, 0, -4, 10);
		water.AddComponent<MeshRenderer>();
		water.AddComponent<WaterMovement>();
	}

	static void SelectLevel()
	{
		MainCamera(new Vector3(0, 0, -10));
		Obj("SelectLevelPage", null).AddComponent<SelectLevelPage>();
		// Six columns by five rows: n=1 sits at (-4, 2.8), n=7 starts row two at (-4, 1.4) and
		// n=30 ends at (4, -2.8). SelectLevelPage reads the level number from the name after
		// "level".
		for (int n = 1; n <= 30; n++)
			Box("level" + n, null, new Vector3(((n - 1) % 6 - 2.5f) * 1.6f, (2 - (n - 1) / 6) * 1.4f, 0), new Vector3(1.2f, 1, 0.2f));
		GameObject controls = Obj("Controls", null);
		controls.AddComponent<TouchController>();
		controls.AddComponent<TestControlles>();
	}

	static void Setting()
	{
		MainCamera(Vector3.zero);
		Clicks();
		GUITexture sound = Button("SOUND", 0.5f, 0.6f);
		// The changer swaps the SOUND button's texture between the on and off icons.
		SoundTextureChanger changer = Obj("AudioEffect", null).AddComponent<SoundTextureChanger>();
		changer._soundOFF = Tex("soundOffIcon");
		changer._soundON = Tex("soundOnIcon");
		changer._target = sound;
		Button("HOME", 0.1f, 0.9f);
		Button("RemoveAds", 0.5f, 0.45f);
		Button("SHARE", 0.3f, 0.3f);
		Button("MG", 0.5f, 0.3f);
		Button("Rateus", 0.7f, 0.3f);
	}

	static void Store()
	{
		MainCamera(new Vector3(0, 0, -10));
		Clicks();
		StoreManager store = Obj("Store", null).AddComponent<StoreManager>();
		store._guncosts = (int[])gunCosts.Clone();
		store._scoreText = Text("Coins", 0.85f, 0.93f);
		store._guns = new GameObject[5];
		// One page object per gun, each holding its picture, its price text and a buy button named
		// "BUY " plus the index.
		for (int i = 0; i < 5; i++)
		{
			GameObject page = store._guns[i] = Obj("StoreGun" + i, null);
			Button("gun" + i, 0.5f, 0.7f, 400, 150, page.transform);
			Text("Price", 0.5f, 0.55f, page.transform).text = gunCosts[i].ToString();
			Button("BUY " + i, 0.5f, 0.45f, 160, 60, page.transform);
		}
		Button("STORE_HOME", 0.08f, 0.92f);
		Button("STORE_PRE", 0.2f, 0.7f, 80, 80);
		Button("STORE_NEXT", 0.8f, 0.7f, 80, 80);
		Button("UnlockAllLevels", 0.85f, 0.45f);
		// Buy buttons 1 to 5 sell these products, as Store_RS's purchase handler names them.
		Obj("InApps", null).AddComponent<IntegerInApps>().allSkus = new List<string> { "com.norvatec.targetsniper3d.noads",
			"com.norvatec.targetsniper3d.minipack", "com.norvatec.targetsniper3d.boosterpack", "com.norvatec.targetsniper3d.propack", "com.norvatec.targetsniper3d.superpack" };
		Obj("Billing", null).AddComponent<Store_RS>();
		// Five solid buy boxes in a row at x -6, -3, 0, 3 and 6, below the GUI.
		for (int i = 1; i <= 5; i++)
			Box("buybtn" + i, null, new Vector3(-6 + 3 * (i - 1), -3.5f, 0), new Vector3(2, 1, 0.5f));
	}

	static void GunChoice()
	{
		Camera camera = MainCamera(new Vector3(0, 0, -5));
		// GunSelection is added to the camera object itself, before the buttons it is given are
		// made.
		GunSelection page = camera.gameObject.AddComponent<GunSelection>();
		Clicks();
		page._gunNames = Enumerable.Range(0, 5).Select(i => Button("GUN" + i, 0.1f + 0.2f * i, 0.1f)).ToArray();
		page.gunPage = Obj("GunPage", null).AddComponent<ButtonAnims>();
		Button("AllGunsUnlock", 0.85f, 0.75f, 200, 60, page.gunPage.transform);
		page.storePage = Obj("GunStorePage", null).AddComponent<ButtonAnims>();
		page.gun3DModel = Obj("GunModels", null);
		// The gun models start hidden.
		page.gun3DModel.SetActive(false);
		page._guns = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			page._guns[i] = Obj("gunModel" + i, page.gun3DModel.transform);
			page._guns[i].AddComponent<MeshRenderer>();
		}
		page._gunProperties = Enumerable.Range(0, 5).Select(i => Tex("gunStats" + i)).ToArray();
		page._gunCostTextures = Enumerable.Range(0, 5).Select(i => Tex("gunPrice" + i)).ToArray();
		page._gunPropertieTarget = Button("GunProperties", 0.25f, 0.55f, 300, 200);
		page._gunBuyTargetTexture = Button("GunPrice", 0.7f, 0.35f);
		page._guncosts = (int[])gunCosts.Clone();
		page._scoreText = Text("Coins", 0.85f, 0.93f);
		// Play and buy share one spot; the buy button is hidden by Slide.
		page._playButton = Button("GUNSELECTION_PLAY", 0.88f, 0.3f).gameObject.AddComponent<MoveUIBase>();
		page._gunBuyButton = Slide(Button("GUNSELECTION_BUY", 0.88f, 0.3f));
		Button("GUNSELECTION_HOME", 0.08f, 0.92f);
		Button("GUNSELECTION_STORE", 0.25f, 0.92f);
	}

	static void Loading()
	{
		MainCamera(Vector3.zero);
		GameObject loading = Obj("Loading", null);
		loading.AddComponent<LoadingGame>()._loadingText = Text("LoadingDots", 0.5f, 0.5f);
		LoadingHandler bar = loading.AddComponent<LoadingHandler>();
		bar.fontStyle = new GUIStyle();
		bar.LoadingBar = new[] { Tex("loadingBarBack"), Tex("loadingBarFill") };
	}

	static void Theme(int theme)
	{
		Box("Ground", null, new Vector3(0, -0.5f, 100), new Vector3(400, 1, 400));
		Box("Hills", null, new Vector3(0, 20, 300), new Vector3(600, 40, 1));

		// Play area GUI; the full-screen overlays lie under every button.
		GUITexture fade = Button("TRANSPERENT", 0, 0, 0, 0, null, 0);
		// The fade covers 1280×800 pixels from the screen corner and starts fully transparent.
		fade.pixelInset = new Rect(0, 0, 1280, 800);
		fade.color = new Color(0, 0, 0, 0);
		// The scope overlay lies at z 0.1, just above the fade and under the buttons, and starts
		// disabled.
		GUITexture scope = Button("SCOPE", 0, 0, 0, 0, null, 0.1f);
		scope.enabled = false;
		GUITexture slider = Button("Slider", 0.93f, 0, 20, 500);
		// The slider track rises 500 pixels from 110 above the viewport's bottom edge; its bar at
		// z 1.1 draws over it.
		slider.pixelInset = new Rect(-10, 110, 20, 500);
		GUITexture sliderBar = Button("SliderBar", 0.93f, 0, 60, 60, null, 1.1f);
		GUITexture shoot = Button("SHOOT", 0.82f, 0.15f, 120, 120);
		GUITexture pause = Button("PAUSE", 0.05f, 0.93f, 60, 60);
		GUITexture accel = Button("ACCEL", 0.06f, 0.15f, 100, 60);
		GUITexture target = Button("TRAGET", 0.45f, 0.93f);
		target.gameObject.AddComponent<TargetGuiHelper>();
		foreach (GUITexture animated in new[] { target, sliderBar, slider, shoot }) animated.gameObject.AddComponent<Animation>();
		GUIText targetCount = Text("TargetCount", 0.55f, 0.93f);
		GUIText scopeText = Text("ScopeValue", 0.93f, 0.85f);
		GUIText reload = Text("Reload", 0.5f, 0.3f);

		// The player: main camera, scope camera, guns.
		GameObject player = Obj("Player", null);
		player.tag = "Player";
		// The main camera is a child of Player, so moving Player moves the view.
		Camera main = MainCamera(Vector3.zero, player.transform);
		Camera scopeCamera = Obj("TargetCamera", main.transform).AddComponent<Camera>();
		// Depth 1 draws the scope camera after the main camera, which keeps the default depth.
		scopeCamera.depth = 1;
		GameObject gun = Obj("Gun", main.transform, 0.3f, -0.3f, 0.5f);
		gun.AddComponent<GunController>()._currentGun = gun;
		CameraRotationController aim = main.gameObject.AddComponent<CameraRotationController>();
		// Aim limits in degrees: 60 either side horizontally, from 20 down to 30 up vertically.
		aim._minXAngle = -60; aim._maxXAngle = 60; aim._minYAngle = -20; aim._maxYAngle = 30;
		aim._gunAnim = gun.AddComponent<Animator>();
		aim._secondCam = Obj("SecondCam", main.transform, 0, 0, 0.3f).transform;
		aim._gunEndPos = Obj("GunEnd", main.transform, 0.2f, -0.2f, 1).transform;
		aim._gunEndPos2 = Obj("GunEnd2", main.transform, 0.2f, -0.25f, 1).transform;
		aim._targetCamera = scopeCamera;
		aim._gun = gun;
		aim.fireEffect = Obj("FireEffect", main.transform, 0, 0, 1);
		aim.fireEffect.SetActive(false);
		aim._guns = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			aim._guns[i] = Obj("Gun" + i, gun.transform);
			// Each gun gets a Muzzle 0.6 ahead of it.
			Obj("Muzzle", aim._guns[i].transform, 0, 0, 0.6f);
		}
		main.gameObject.AddComponent<PinchZoom>();

		// First-play help, before the GameManager hides the play area that it looks up.
		NewInGameHelp help = Obj("InGameHelp", null).AddComponent<NewInGameHelp>();
		// The help buttons sit at z 3, above every play-area button (z 2 at most), so they draw
		// and take taps first.
		help.buttonHelp = new[] { Button("HelpTarget", 0.4f, 0.8f, 300, 80, null, 3).transform, Button("HelpSlider", 0.75f, 0.3f, 300, 80, null, 3).transform,
			Button("HelpAim", 0.4f, 0.65f, 300, 80, null, 3).transform, Button("HelpShoot", 0.6f, 0.2f, 300, 80, null, 3).transform };
		Button("SwipeHint", 0.5f, 0.75f, 400, 60, null, 3).gameObject.AddComponent<FadeMeOut>().stayTime = 4;

		// Panels: level details, pause, fail and win.
		GameObject details = Obj("LevelDetails", null);
		GUIText detailsText = Text("Details", 0.5f, 0.8f, details.transform);
		GUIText description = Text("Description", 0.5f, 0.6f, details.transform);
		GUIText levelNumber = Text("LevelNumber", 0.5f, 0.9f, details.transform);
		Button("PLAYMISSION", 0.5f, 0.2f, 240, 80, details.transform, 2);
		GameObject pausePanel = Obj("PausePanel", null);
		Text("Mission", 0.5f, 0.8f, pausePanel.transform).gameObject.AddComponent<SetTheText>()._target = description;
		Button("PAUSE", 0.5f, 0.55f, 200, 80, pausePanel.transform, 2);
		Button("RETRY", 0.5f, 0.4f, 200, 80, pausePanel.transform, 2);
		Button("HOME", 0.5f, 0.25f, 200, 80, pausePanel.transform, 2);
		GameObject failPanel = Obj("FailPanel", null);
		Text("FailReason", 0.5f, 0.7f, failPanel.transform).gameObject.AddComponent<SetTheText>();
		Button("RETRY", 0.5f, 0.5f, 200, 80, failPanel.transform, 2);
		Button("RETRY MISSION", 0.5f, 0.35f, 200, 80, failPanel.transform, 2);
		Button("HOME", 0.5f, 0.2f, 200, 80, failPanel.transform, 2);
		ButtonAnims win = Obj("WinPanel", null).AddComponent<ButtonAnims>();
		GUIText reward = Text("MissionReward", 0.6f, 0.7f, win.transform), headShots = Text("HeadShots", 0.6f, 0.6f, win.transform), total = Text("TotalScore", 0.6f, 0.5f, win.transform);
		GUITexture next = Button("NEXT MISSION", 0.7f, 0.3f, 200, 80, win.transform, 2);
		// Every win-panel element is hidden through Slide until the panel's slide-in is called.
		foreach (Component element in new Component[] { reward, headShots, total, next, Button("RETRY MISSION", 0.3f, 0.3f, 200, 80, win.transform, 2),
			Button("HOME", 0.5f, 0.15f, 200, 80, win.transform, 2), Button("SHARE", 0.3f, 0.15f, 120, 60, win.transform, 2), Button("MG", 0.7f, 0.15f, 120, 60, win.transform, 2) })
			Slide(element);

		SoundManager sounds = Obj("SoundManager", null).AddComponent<SoundManager>();
		sounds.gameObject.AddComponent<AudioSource>();
		sounds._levelFail = Clip("levelFail"); sounds._levelWin = Clip("levelWin"); sounds._shoot = Clip("shoot");
		sounds._reload = Clip("reload"); sounds._shellFall = Clip("shellFall"); sounds._characterFall = Clip("characterFall");
		GameObject bulletCamera = Obj("BulletCamera", null);
		// Depth 2 puts the bullet camera above both the main and scope cameras.
		bulletCamera.AddComponent<Camera>().depth = 2;

		// Level slots by level number minus one; this theme holds the levels themeSetter gives it.
		GameObject[] levels = new GameObject[31], positions = new GameObject[31];
		// Only levels whose themeSetter entry equals this theme are built; if themeSetter[4] is 2,
		// level 5 exists only in Theme_2, and its slots stay null in the other themes. Index 30 is
		// never filled.
		for (int n = 1; n <= 30; n++)
			if (StaticVariables.themeSetter[n - 1] == theme)
			{
				levels[n - 1] = Level(n);
				positions[n - 1] = Obj("PlayerPos" + n, null, 0, 1.5f, 0);
				// The start positions are hidden, and each sits 1.5 above the ground.
				positions[n - 1].SetActive(false);
			}

		GameObject managers = Obj("GameManager", null);
		LevelManager levelManager = managers.AddComponent<LevelManager>();
		levelManager._levels = levels;
		levelManager._playerPos = positions;
		GameManager game = managers.AddComponent<GameManager>();
		game._levelDetailsUI = details; game._levelFail = failPanel; game._levelPause = pausePanel; game._levelComplete = win;
		// All five gun slots fire the same bullet prefab.
		game._bulletPrefabs = Enumerable.Repeat(bullet, 5).ToArray();
		game._camerasForBulltes = new[] { bulletCamera.AddComponent<BulletCamera>() };
		game._accelButton = accel; game._sliderBar = sliderBar; game._slider = slider; game._shootButton = shoot; game._pause = pause;
		game._nextMission = next; game._targetBG = target; game._enemys = new List<EnemyScript>();
		game._details = detailsText; game._description = description; game._levelNumber = levelNumber;
		game._totalScore = total; game._headShots = headShots; game._missionReward = reward;
		game._scopeValText = scopeText; game._targetVal = targetCount; game._reload = reload;
		game._scope1 = Tex("scope1"); game._scope2 = Tex("scope2");
		game._shoot = Sound("ShootSound", "shoot"); game._shellFall = Sound("ShellSound", "shellFall");
		// Gun 0 has 3 bullets, reload 3, scope 2, stability 4 and range 4; each step up adds a
		// bullet, 1 scope and 2 range, takes 0.4 off reload and 1 off stability, so gun 4 ends at
		// 7, 1.4, 6, 0 and 12.
		game._GunsPropertie = Enumerable.Range(0, 5).Select(i => new Gunproperties { _bulletsCount = 3 + i, _totalBullets = 30, _reloadTIme = 3 - 0.4f * i,
			_maxScopeVal = 2 + i, _statbility = 4 - i, _range = 4 + 2 * i }).ToArray();
		// The click manager is made last, after every button of the scene exists.
		Clicks();
	}

	/// <summary>Level n: its targets ahead, more than 20 m apart, a guard beside the first, a patrol walking to the alarm post
	/// (the fail trigger), a driver walking to a lorry that drives off with him (on level 10 it drives
	/// from the start and meets him).</summary>
	static GameObject Level(int n)
	{
		GameObject level = Obj("Level " + n, null);
		// The level root is hidden, so none of its enemies are active until a level is shown.
		level.tag = "Enemy";
		level.SetActive(false);
		// Integer division gives one target on levels 1 to 10, two on 11 to 20 and three on 21 to
		// 30.
		int targets = 1 + (n - 1) / 10;
		LevelTextandtarget text = level.AddComponent<LevelTextandtarget>();
		text._levelDescriptionText = "Mission " + n + "-Kill " + targets + " target" + (targets > 1 ? "s" : "") + "-Before the patrol reaches the post";
		text._levelTargetCount = targets;
		for (int i = 0; i < targets; i++)
			Enemy("Target", level, new Vector3(i == 0 ? 0 : i == 1 ? -25 : 25, 0.5f, 40 + 5 * i));
		Enemy("Guard", level, new Vector3(6, 0.5f, 40));
		// The patrol walks along z 70 from x -30 to x 30 at speed 1, and passes the alarm post at
		// x 18 after 48 units.
		EnemyScript patrol = Enemy("Patrol", level, new Vector3(-30, 0.5f, 70));
		patrol.walk = true;
		patrol.walkspeed = 1;
		patrol._endPoint = Obj("PatrolEnd", level.transform, 30, 0, 70).transform;
		Box("AlarmPost", level.transform, new Vector3(18, 2, 70), new Vector3(3, 3, 3)).AddComponent<LevelFailTrigger>();
		GameObject lorry = Box("Lorry", level.transform, new Vector3(-20, 1.6f, 10), new Vector3(3, 3, 6));
		// The trigger is a child of the lorry, 4 ahead of its centre, so it moves with the lorry.
		Box("LorryTrigger", lorry.transform, new Vector3(0, 0, 4), new Vector3(3, 3, 2)).AddComponent<LowrryTrigger>()._lowrry = lorry;
		EnemyScript driver = Enemy("Driver", level, new Vector3(-20, 0.5f, 40));
		driver.walk = true;
		driver.walkspeed = 2;
		// The driver starts 30 ahead of the lorry and walks to the lorry's own transform at speed
		// 2.
		driver._endPoint = lorry.transform;
		return level;
	}
	static EnemyScript Enemy(string name, GameObject level, Vector3 at)
	{
		EnemyScript enemy = Obj(name, level.transform, at.x, at.y, at.z).AddComponent<EnemyScript>();
		// Every enemy shares the one blood prefab.
		enemy.BloodEffect = blood;
		return enemy;
	}
}
