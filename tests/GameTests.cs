using System.Linq;
using MarketPlace;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	const string Zoom = "drag 1190 110 1190 450", Head = "drag 640 400 640 432", High = "drag 640 400 640 600", ToGuard = "drag 640 400 1053 400";
	static GameManager G { get { return GameManager._manager; } }
	static int Coins { get { return PlayerPrefs.GetInt(GameEnums.Coins); } }
	static string Text(string n) { return GameObject.Find(n).guiText.text; }
	static bool On(string n) { GameObject g = GameObject.Find(n); return g != null && (g.GetComponent<GUIElement>() == null || g.GetComponent<GUIElement>().enabled); }
	static int Count(string line) { return Host.log.Count(l => l == line); }
	static string Scene { get { return Application.loadedLevelName; } }
	static void Play(params string[] a) { foreach (string s in a) Assert.Equal("", Player.Do(s)); }
	static void New(bool help = false) { Scenes.Start(); if (!help) PlayerPrefs.SetInt(GameEnums.ShownGameHelp, 1); Host.Frame(); }
	// From the menu into level n's theme, past the loading scene.
	static void Enter(int n = 1, bool start = true)
	{
		Play("wait 3", "tap playbtn", "tap level" + n, "tap GUNSELECTION_PLAY", "wait 4");
		if (start) Play("tap PLAYMISSION");
	}
	// Straight into level n, loaded as the loading scene would, mission started.
	static void Level(int n, int gun = 0)
	{
		StaticVariables._levelNumber = n;
		StaticVariables._selectedGunNumber = gun;
		Host.Load(StaticVariables.ThemeName = "Theme_" + StaticVariables.themeSetter[n - 1]);
		Play("tap PLAYMISSION");
	}

	// First-run defaults, intro tweens, menu buttons.
	[Fact]
	public void MenuStart()
	{
		Scenes.Start();
		Play("wait 0.5");
		Assert.Equal(0, GameObject.Find("playbtn").transform.localScale.x);
		Assert.Equal("1_0_0_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.missionsUnlocked));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.Keys));
		Assert.True(PlayerPrefs.HasKey(GameEnums.Coins));
		Play("wait 2.5", "tap moregames");
		Assert.Equal(1, GameObject.Find("playbtn").transform.localScale.x);
		Assert.Contains("[ads] more games", Host.log);
		Play("tap settingbtn");
		Assert.Equal("SettingPage", Scene);
		Play("tap HOME", "wait 7", "tap storebtn");
		Assert.Equal("StorePage", Scene);
		Play("tap STORE_HOME", "wait 3", "tap playbtn");
		Assert.Equal("SelectLevelPage", Scene);
	}

	// SOUND mutes and is kept in later scenes; HOME.
	[Fact]
	public void SoundSetting()
	{
		New();
		Play("wait 3", "tap settingbtn", "tap SOUND");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("soundOnIcon", GameObject.Find("SOUND").guiTexture.texture.name);
		Play("tap HOME", "wait 4");
		Assert.Equal("MenuPage", Scene);
		Enter();
		Assert.Equal(0, AudioListener.volume);
		Play(Zoom, "wait 2", "key F", "wait 4");
		Assert.True(G.levelWin);
		Assert.DoesNotContain(Host.log, l => l.StartsWith("[sound]"));
		Play("wait 2", "tap HOME", "wait 7", "tap settingbtn");
		Assert.Equal("soundOnIcon", GameObject.Find("SOUND").guiTexture.texture.name);
		Play("tap SOUND");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("soundOffIcon", GameObject.Find("SOUND").guiTexture.texture.name);
	}

	// A locked level is refused, an unlocked one leads to gun selection.
	[Fact]
	public void LevelSelect()
	{
		New();
		Play("wait 3", "tap playbtn", "tap level2");
		Assert.Equal("SelectLevelPage", Scene);
		Play("tap level1");
		Assert.Equal("GunSelection", Scene);
		Assert.Equal(1, StaticVariables._levelNumber);
	}

	// STORE, HOME; guns and coins shown, select, buy, PLAY into the theme.
	[Fact]
	public void GunSelectionPage()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.Coins, 12000);
		Play("wait 3", "tap playbtn", "tap level1", "tap GUNSELECTION_STORE");
		// What show lists is what the first frame draws: the store's scripts have started.
		string shown = Player.Do("show");
		Assert.Contains("scene StorePage", shown);
		Assert.Contains("text    Coins \"12000\"", shown);
		Assert.Contains("texture gun0 ", shown);
		Assert.DoesNotContain("texture gun1 ", shown);
		Play("tap STORE_HOME", "wait 3", "tap playbtn", "tap level1", "tap GUNSELECTION_HOME");
		Assert.Equal("MenuPage", Scene);
		Play("wait 3", "tap playbtn", "tap level1");
		Assert.Equal("12000", Text("Coins"));
		Assert.False(On("GUNSELECTION_BUY"));
		Play("tap GUN1", "wait 1");
		Assert.Equal(1, StaticVariables._selectedGunNumber);
		Assert.Equal(Color.green, GameObject.Find("GUN1").guiTexture.color);
		Assert.Equal("gunPrice1", GameObject.Find("GunPrice").guiTexture.texture.name);
		Assert.False(On("GUNSELECTION_PLAY"));
		Play("tap GUNSELECTION_BUY", "wait 1");
		Assert.Equal(2000, Coins);
		Assert.Equal("2000", Text("Coins"));
		Assert.Equal("1_1_0_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
		Play("tap GUNSELECTION_PLAY", "wait 4");
		Assert.Equal("Theme_1", Scene);
		Assert.True(On("Gun1"));
		Assert.False(On("Gun0"));
	}

	// Loading dots, bar and percentage, then the scene asked for.
	[Fact]
	public void Loading()
	{
		New();
		Play("wait 3", "tap playbtn", "tap level1", "tap GUNSELECTION_PLAY", "wait 0.5");
		Assert.Equal("LoadingScene", Scene);
		Assert.StartsWith(".", Text("LoadingDots"));
		Assert.Contains(GUI.drawn, d => d.StartsWith("texture loadingBarFill"));
		string early = GUI.drawn.Single(d => d.StartsWith("label"));
		Play("wait 1.5");
		Assert.NotEqual(early, GUI.drawn.Single(d => d.StartsWith("label")));
		Play("wait 2");
		Assert.Equal("Theme_1", Scene);
	}

	// Level N's objects and position, texts, frozen until PLAYMISSION.
	[Fact]
	public void LevelStart()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.missionsUnlocked, 7);
		Enter(7, false);
		Assert.Equal("Theme_2", Scene);
		Assert.Equal("7/30", Text("LevelNumber"));
		Assert.Equal("Mission 7\nKill 1 target\nBefore the patrol reaches the post\n", Text("Description"));
		Assert.True(On("Level 7"));
		Assert.Equal("PlayerPos7", GameObject.FindGameObjectWithTag("Player").transform.parent.name);
		Assert.Equal(0, Time.timeScale);
		Vector3 patrol = GameObject.Find("Patrol").transform.position;
		Play("wait 2");
		Assert.Equal(patrol, GameObject.Find("Patrol").transform.position);
		Play("tap PLAYMISSION", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("LevelDetails"));
		Assert.Equal("1", Text("TargetCount"));
		Assert.NotEqual(patrol, GameObject.Find("Patrol").transform.position);
		// A description without '-' is shown as one line.
		New();
		Host.Load("Theme_1");
		GameObject.Find("GameManager").GetComponent<LevelManager>()._levels[0].GetComponent<LevelTextandtarget>()._levelDescriptionText = "Mission 1";
		Play("wait 0.1");
		Assert.Equal("Mission 1\n", Text("Description"));
	}

	// Drag aims, ACCEL tilt aims, the slider zooms the scope.
	[Fact]
	public void AimAndZoom()
	{
		New();
		Enter();
		Transform cam = Camera.main.transform;
		Play("drag 640 400 900 400", "wait 2");
		float yaw = cam.localEulerAngles.y;
		Assert.InRange(yaw, 20, 40);
		Play("tap ACCEL", "tilt 0.5 -0.35", "wait 1");
		Assert.True(G.acclometer);
		Assert.True(cam.localEulerAngles.y > yaw + 0.3f);
		// Tilted left from near the left limit, and up: the view stops at the limits, -60 and 30 degrees.
		Play("tap ACCEL", "drag 1270 400 10 400", "wait 3", "tap ACCEL", "tilt -1 0.65", "wait 4");
		Assert.InRange(Mathf.DeltaAngle(0, cam.localEulerAngles.y), -60.5f, -59.5f);
		Assert.InRange(Mathf.DeltaAngle(0, cam.localEulerAngles.x), -30.5f, -29.5f);
		Play("tap ACCEL", "tilt 0 0", Zoom, "wait 2");
		Assert.True(G.zoomMode);
		Assert.Equal("2.67 X", Text("ScopeValue"));
		Assert.True(On("SCOPE"));
		Assert.InRange(G._cameraController._targetCamera.fieldOfView, 8, 10);
	}

	// Misses, the magazine empties and refills, a headshot, nearby enemies alerted.
	[Fact]
	public void Shooting()
	{
		New();
		Enter();
		Play(Zoom, "wait 2", High, "wait 3", "key F", "wait 1.2", "key F", "wait 1.2", "key F");
		Assert.Equal(3, Count("[sound] shoot"));
		Assert.True(On("Target"));
		Play("wait 1.6");
		Assert.Equal(GunStateProp.reloading, G._state);
		Assert.StartsWith("Rel", Text("Reload"));
		Play("wait 4");
		Assert.Equal(GunStateProp.idle, G._state);
		Assert.Equal("", Text("Reload"));
		Assert.Contains("[sound] reload", Host.log);
		Play("drag 640 400 640 232", "wait 3", "key F");
		Assert.True(On("BulletCamera"));
		Play("wait 0.5");
		Assert.Contains("Bullet Camera Called", Host.log);
		Assert.False(On("BulletCamera"));
		Transform guard = GameObject.Find("Guard").transform.GetChild(0), patrol = GameObject.Find("Patrol").transform;
		Vector3 at = patrol.position;
		Play("wait 3.5");
		Assert.NotEqual(0, guard.localEulerAngles.y);
		Assert.True(Vector3.Distance(at, patrol.position) > 3);
	}

	// The patrol walks; an alerted enemy shoots the player.
	[Fact]
	public void Enemies()
	{
		New();
		Enter();
		Vector3 patrol = GameObject.Find("Patrol").transform.position;
		Play(Zoom, "wait 2", ToGuard, "wait 3", "key F", "wait 4");
		Assert.True(GameObject.Find("Patrol").transform.position.x > patrol.x + 8);
		Assert.False(G.levelFail);
		Play("wait 0.5");
		Assert.True(G.levelFail);
		Assert.Equal("You have been spoted", Text("FailReason"));
	}

	// All targets down: win panel, sound, scores, coins, next level, NEXT MISSION.
	[Fact]
	public void LevelWon()
	{
		New();
		Enter();
		Play(Zoom, "wait 2", "key F", "wait 2.9");
		Assert.False(G.levelWin);
		Play("wait 0.2");
		Assert.True(G.levelWin);
		Assert.Contains("[sound] levelWin", Host.log);
		Assert.False(On("SHOOT"));
		Play("wait 5");
		Assert.Equal("5000", Text("MissionReward"));
		Assert.Equal("0", Text("HeadShots"));
		Assert.Equal("5000", Text("TotalScore"));
		Assert.Equal(5000, Coins);
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.missionsUnlocked));
		Play("tap NEXT MISSION");
		Assert.Equal("GunSelection", Scene);
		Assert.Equal(2, StaticVariables._levelNumber);
		// A second win credits its own reward only.
		Play("wait 0.5", "tap GUNSELECTION_PLAY", "wait 4", "tap PLAYMISSION", Zoom, "wait 2", "key F", "wait 4");
		Assert.True(G.levelWin);
		Assert.Equal(10000, Coins);
	}

	// Fail panel with its reason, frozen; RETRY, RETRY MISSION, HOME.
	[Fact]
	public void LevelFailed()
	{
		New();
		Enter(1, false);
		foreach (string[] b in new[] { new[] { "RETRY", "Theme_1" }, new[] { "RETRY MISSION", "GunSelection" }, new[] { "HOME", "MenuPage" } })
		{
			if (Scene != "Theme_1") Host.Load("Theme_1");
			Play("tap PLAYMISSION", "wait 45");
			Assert.False(G.levelFail);
			Play("wait 2");
			Assert.True(G.levelFail);
			Assert.Equal("You miss the shot", Text("FailReason"));
			Assert.Equal(0, Time.timeScale);
			Assert.False(On("SHOOT"));
			Play("tap " + b[0], "wait 4");
			Assert.Equal(b[1], Scene);
		}
	}

	// Pause freezes the game, resume restores it.
	[Fact]
	public void PauseResume()
	{
		New();
		Enter();
		Play("tap PAUSE");
		Assert.Equal(0, Time.timeScale);
		Assert.StartsWith("Mission 1", Text("Mission"));
		Assert.False(On("SHOOT"));
		Vector3 patrol = GameObject.Find("Patrol").transform.position;
		Play("wait 2");
		Assert.Equal(patrol, GameObject.Find("Patrol").transform.position);
		Play("tap PAUSE", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("PausePanel"));
		Assert.True(On("SHOOT"));
		Assert.NotEqual(patrol, GameObject.Find("Patrol").transform.position);
	}

	// The four help steps, saved as shown; the hint fades.
	[Fact]
	public void FirstPlayHelp()
	{
		New(true);
		Enter();
		Play("wait 0.3");
		Assert.Equal(0, G.indexForHelp);
		Assert.True(On("HelpTarget"));
		Play("wait 2");
		Assert.Equal(1, G.indexForHelp);
		Assert.False(On("HelpTarget"));
		Assert.True(On("HelpSlider"));
		Assert.Equal(GameObject.Find("SliderBar").guiTexture.pixelInset.y - 30, GameObject.Find("HelpSlider").guiTexture.pixelInset.y);
		Assert.DoesNotContain(Host.log, l => l.Contains("Exception"));
		Play(Zoom, "wait 0.1");
		Assert.Equal(3, G.indexForHelp);
		Assert.True(On("HelpShoot"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.ShownGameHelp));
		Play("wait 2", "tap SHOOT");
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.ShownGameHelp));
		Assert.False(On("HelpShoot"));
		Assert.True(GameObject.Find("SwipeHint").guiTexture.color.a < 0.2f);
	}

	// Store pages, a gun bought with coins, HOME.
	[Fact]
	public void Store()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.Coins, 10000);
		Play("wait 3", "tap storebtn");
		Assert.Equal("10000", Text("Coins"));
		Assert.True(On("StoreGun0"));
		Play("tap STORE_NEXT");
		Assert.False(On("StoreGun0"));
		Play("tap BUY 1");
		Assert.Equal(0, Coins);
		Assert.Equal("0", Text("Coins"));
		Assert.Equal("1_1_0_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
		Play("tap STORE_PRE");
		Assert.True(On("StoreGun0"));
		Play("tap STORE_HOME");
		Assert.Equal("MenuPage", Scene);
	}

	// Share, more games and the other setting buttons reach their plug-ins.
	[Fact]
	public void ShareMoreGames()
	{
		New();
		Play("wait 3", "tap settingbtn", "tap SHARE", "tap MG", "tap Rateus", "tap RemoveAds");
		Assert.Contains("[share] share requested", Host.log);
		Assert.Contains("[ads] more games", Host.log);
		Assert.Contains("Rateus", Host.log);
		Assert.Contains("RemoveAds", Host.log);
	}

	// The slider clamps to 150..600 px; "n X" scales to the selected gun's range; the view narrows.
	[Fact]
	public void SliderClampAndMagnification()
	{
		New();
		Level(1);
		Play("drag 1190 110 1190 790", "wait 3");
		Assert.Equal(600, StaticVariables._sliderValue);
		Assert.Equal("4 X", Text("ScopeValue"));
		Assert.InRange(G._cameraController._targetCamera.fieldOfView, 5, 6);
		Play("drag 1190 350 1190 0", "wait 2");
		Assert.Equal(150, StaticVariables._sliderValue);
		Assert.Equal("0 X", Text("ScopeValue"));
		Assert.False(G.zoomMode);
		New();
		Level(1, 3);
		Play("drag 1190 110 1190 375", "wait 2");
		Assert.Equal("5 X", Text("ScopeValue"));
	}

	// Magazine size and reload time come from the selected gun (gun 2: 5 bullets, 2.2 s).
	[Fact]
	public void ReloadTimingFromGun()
	{
		New();
		Level(1, 2);
		Play(Zoom, "wait 2", High, "wait 3");
		for (int i = 0; i < 4; i++) Play("key F", "wait 1.2");
		Assert.Equal(GunStateProp.idle, G._state);
		Assert.Equal(4, Count("[sound] shoot"));
		Play("key F", "wait 0.9");
		Assert.Equal("", Text("Reload"));
		Play("wait 0.2");
		Assert.Equal(GunStateProp.reloading, G._state);
		Assert.Equal("R", Text("Reload"));
		Play("wait 2");
		Assert.Equal(GunStateProp.reloading, G._state);
		Play("wait 0.2");
		Assert.Equal(GunStateProp.idle, G._state);
		Assert.Equal("", Text("Reload"));
	}

	// A headshot adds 5000 to the 5000 mission reward.
	[Fact]
	public void HeadshotScoring()
	{
		New();
		Level(1);
		Play(Zoom, "wait 2", Head, "wait 3", "key F", "wait 9");
		Assert.Equal("5000", Text("MissionReward"));
		Assert.Equal("5000", Text("HeadShots"));
		Assert.Equal("10000", Text("TotalScore"));
		Assert.Equal(10000, Coins);
	}

	// CheckWin counts only Targets: the guard down leaves the count, the target down wins once.
	[Fact]
	public void CheckWinCountsOnlyTargets()
	{
		New();
		Level(1);
		Play(Zoom, "wait 2", ToGuard, "wait 3", "key F", "wait 0.2");
		Assert.Equal("1", Text("TargetCount"));
		Play("drag 640 400 227 400", "wait 2", "key F", "wait 0.2");
		Assert.Equal("0", Text("TargetCount"));
		Play("wait 8");
		Assert.True(G.levelWin);
		Assert.False(G.levelFail);
		Assert.Equal(5000, Coins);
	}

	// A fail trigger after a win, or a due win after a fail, changes nothing.
	[Fact]
	public void WinAndFailExclude()
	{
		New();
		Level(1);
		Play(Zoom, "wait 2", "key F", "wait 50");
		Assert.True(G.levelWin);
		Assert.False(G.levelFail);
		Assert.False(On("FailReason"));
		New();
		Level(1);
		Play("wait 47");
		Assert.True(G.levelFail);
		G._levelManager.LevelWinCall(); // the win CheckWin would have invoked
		Play("wait 1");
		Assert.False(G.levelWin);
		Assert.Equal(0, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.missionsUnlocked));
		Assert.False(On("NEXT MISSION"));
	}

	// Leaving a paused level through HOME brings time back for the menu.
	[Fact]
	public void PauseThenHome()
	{
		New();
		Level(1);
		Play("tap PAUSE", "tap HOME", "wait 4");
		Assert.Equal("MenuPage", Scene);
		Assert.Equal(1, Time.timeScale);
		Play("wait 3", "tap playbtn");
		Assert.Equal("SelectLevelPage", Scene);
	}

	// Winning level 30 hides NEXT MISSION.
	[Fact]
	public void Level30HidesNextMission()
	{
		New();
		Level(30);
		Assert.Equal("3", Text("TargetCount"));
		G._levelManager.LevelWinCall(); // three targets: the win CheckWin would invoke
		Play("wait 1");
		Assert.False(On("NEXT MISSION"));
		Assert.True(On("HOME"));
	}

	// A gun bought in the store is read back by gun selection, and is not charged twice.
	[Fact]
	public void SavedGunsReadBack()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.Coins, 50000);
		Play("wait 3", "tap storebtn", "tap STORE_NEXT", "tap STORE_NEXT", "tap BUY 2", "tap BUY 2");
		Assert.Equal(25000, Coins);
		Assert.Equal("1_0_1_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
		Play("tap STORE_HOME", "wait 3", "tap playbtn", "tap level1", "tap GUN2", "wait 1");
		Assert.True(On("GUNSELECTION_PLAY"));
		Assert.False(On("GUNSELECTION_BUY"));
		Assert.False(On("GunPrice"));
		Play("tap GUN1", "wait 1");
		Assert.True(On("GUNSELECTION_BUY"));
	}

	// Too few coins buy nothing, in gun selection and in the store.
	[Fact]
	public void TooFewCoins()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.Coins, 9999);
		Play("wait 3", "tap playbtn", "tap level1", "tap GUN1", "wait 1", "tap GUNSELECTION_BUY", "wait 1");
		Assert.True(On("GUNSELECTION_BUY"));
		Play("tap GUNSELECTION_STORE", "tap STORE_NEXT", "tap BUY 1");
		Assert.Equal(9999, Coins);
		Assert.Equal("9999", Text("Coins"));
		Assert.Equal("1_0_0_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
	}

	// Only a win on the last unlocked level unlocks the next; select reads the saved count.
	[Fact]
	public void LevelUnlocking()
	{
		New();
		PlayerPrefs.SetInt(GameEnums.missionsUnlocked, 3);
		foreach (int n in new[] { 1, 3 })
		{
			Play("wait 3", "tap playbtn", "tap level4");
			Assert.Equal("SelectLevelPage", Scene);
			Play("tap level" + n, "wait 1", "tap GUNSELECTION_PLAY", "wait 4", "tap PLAYMISSION", Zoom, "wait 2", "key F", "wait 4", "tap HOME", "wait 4");
		}
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.missionsUnlocked));
	}

	// Help steps 0 to 2 block firing; step 1 ends on touching the slider, step 2 on aiming at an enemy.
	[Fact]
	public void HelpBlocksFire()
	{
		New(true);
		Level(1);
		Play("wait 0.3", Zoom, "wait 1", "key F");
		Assert.Equal(0, G.indexForHelp);
		Play("wait 1", High, "key F");
		Assert.Equal(1, G.indexForHelp);
		Play("tap SliderBar", "wait 2", "key F");
		Assert.Equal(2, G.indexForHelp);
		Assert.Equal(0, Count("[sound] shoot"));
		Play("drag 640 400 640 200", "wait 3");
		Assert.Equal(3, G.indexForHelp);
		Play("key F");
		Assert.Equal(1, Count("[sound] shoot"));
	}

	// Billing refuses a coin pack; a test's own paid purchase credits 10000 coins and no-ads.
	[Fact]
	public void Billing()
	{
		New();
		Play("wait 3", "tap storebtn", "tap buybtn2");
		Assert.Contains(Host.log, l => l.StartsWith("[billing] purchaseProduct " + IntegerInApps.Instance.allSkus[1]) && l.Contains("unpaid"));
		Assert.Equal(0, Coins);
		GoogleIAB.succeedPurchasesForTest = true;
		Play("tap buybtn2", "tap buybtn1");
		Assert.Equal(10000, Coins);
		Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
	}

	// Every third gun-selection visit asks to unlock all guns; the player's answer reaches the page once.
	[Fact]
	public void UnlockAllDialog()
	{
		New();
		Play("wait 0.1");
		for (int visit = 1; visit <= 6; visit++)
		{
			Host.Load("GunSelection");
			Play("wait 0.1");
			Assert.Equal(visit / 3, Count("[dialog] Unlock All Guns: Do you want to Unlock All Guns?"));
			if (visit % 3 == 0) Play(visit == 3 ? "answer YES" : "answer NO");
			Assert.Equal("no dialog open\n", Player.Do("answer NO"));
		}
		Assert.Equal(1, Count("inapps purchase....."));
		Assert.Equal(1, Count("Yes button pressed"));
		Assert.Equal(1, Count("No button pressed"));
	}

	// On level 10 the lorry drives from the start and takes the driver; elsewhere it waits for him.
	[Fact]
	public void Lorry()
	{
		New();
		Level(10);
		Play("wait 3");
		Assert.False(On("Driver"));
		Assert.True(GameObject.Find("Lorry").transform.position.z > 30);
		New();
		Level(1);
		Play("wait 3");
		Assert.True(On("Driver"));
		Assert.Equal(10, GameObject.Find("Lorry").transform.position.z);
	}
}
