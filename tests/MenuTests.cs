/*
 * Each test builds a menu scene with Lay and Obj, calls the public button handlers that UI events
 * would call, and advances Host time so coroutines and tweens finish. The tests then check which
 * panels are active, the texts shown, coins, billing requests, PlayerPrefs values and the loaded
 * scene name. Static fields of the game classes outlive a test, so LayMenuScene and several tests
 * set them before building anything.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The uGUI menu scene (2StuntmasterMenu): main menu, worlds, level selection, upgrades, store, popups, loading.
public class MenuTests : GameTest
{
	/// <summary>
	/// Makes a new GameObject that carries one component T and nothing else. It is used for the
	/// Text, Image, Button, Renderer and Camera references the scripts read.
	/// </summary>
	static T With<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// Scene pieces that LayMenuScene keeps, so the tests can drive them and inspect them.
	/// </summary>
	Menu_BikeMaster menu;
	LevelSelection_BikeMaster levels;
	GameObject levelPanel;
	UpgradePage_BikeMaster upgrade;
	UpgradeController_BM upgradeCtr;
	BikeUpgrade_Menu bike;
	StorePage_BM store;

	/// <summary>
	/// Builds the whole menu with `unlocked` as the count of open levels in world 1. The order
	/// matters because each Lay callback can only use references made before it. Upgrade is laid
	/// before levels, so the upgrade page's lvlSelctionScript and the menu's lvlSelection are set
	/// after both exist.
	/// </summary>
	void LayMenuScene(int unlocked)
	{
		// These statics keep their values from one test to the next, so they go back to single
		// player, world 1, level 1 and no selected level.
		Menu_BikeMaster.IsMultiPlayer = false;
		SelectWorld_BM.selectedWorld = 1;
		LevelSelection_BikeMaster.M_currentLevel = 1;
		LevelSelection_BikeMaster.SelectedLevel = 0;
		// Cleared so that the upgrade controller's lock status is not carried over from an earlier
		// test.
		UpgradeController_BM.itemsLocksStatus = null;
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, unlocked);
		Lay<AdManager>("AdManager");
		Lay<PlayServicesController>("PlayServices");
		var cam = With<Camera>("Main Camera");
		cam.tag = "MainCamera";
		cam.gameObject.AddComponent<Animator>();
		// The store starts inactive, and the tests expect it to become active only when coins run
		// short or Open is called. Page 1 sits at x = -800, the slider position that gotoPage(1)
		// is later expected to reach.
		store = Lay<StorePage_BM>("Store", s => {
			s.Slider = Obj("StoreSlider");
			s.pagePoses = new[] { Obj("Page0").transform, Obj("Page1").transform };
			s.pagePoses[1].localPosition = new Vector3(-800, 0, 0);
			s.prvNxtBtns = new[] { Obj("Prev").transform, Obj("Next").transform };
		}, false);
		bike = Lay<BikeUpgrade_Menu>("BikeUpgradeMenu", b => {
			b.bikes = new[] { Obj("Bike1"), Obj("Bike2"), Obj("Bike3") };
			b.helmet = With<Renderer>("Helmet");
			b.jacket = With<Renderer>("Jacket");
			b.pant = With<Renderer>("Pant");
		});
		var bikeObject = Obj("BIKE OBJECT");
		bikeObject.AddComponent<ObjectOrbitRotator>();
		// Starts hidden. Opening level selection is expected to show it, and opening the upgrade
		// page is expected to hide it again.
		levelPanel = Obj("LevelPanel", active: false);
		menu = Lay<Menu_BikeMaster>("Menu", m => { m.menuSet = Obj("MenuSet"); m.objectsType1 = new[] { Obj("PlayButton", default, m.gameObject) }; });
		menu.settingsRef = Lay<Settings_BikeMaster>("Settings", s => s.menuScriptRef = menu, false);
		upgrade = Lay<UpgradePage_BikeMaster>("Upgrade", u => {
			upgradeCtr = u.gameObject.AddComponent<UpgradeController_BM>();
			u.upgradeCtrScriptRef = upgradeCtr;
			u.menuScriptRef = menu;
			// All four camera targets are one transform, so a move to any category's view ends at
			// the same spot.
			u.upgradeCamPos = u.trouserCamPos = u.pantCamPos = u.helmetPos = Obj("CamPos").transform;
			u.bikeObjectRef = bikeObject;
			u.set2 = Obj("Set2");
			u.set3 = Obj("Set3");
			u.bikeUpgradeEffect = Obj("Effect");
			u.objectsType2 = new[] { Obj("Up0"), Obj("Up1"), Obj("UnlockAllBikes") };
			upgradeCtr.bikeUpgradeRef = bike;
			upgradeCtr.upgradePageRef = u;
			upgradeCtr.storePageRef = store;
			upgradeCtr.playButton = With<Button>("Play");
			upgradeCtr.playButton.gameObject.AddComponent<Image>();
			// Two play-button skins. Buying a bike is expected to leave skin 0 on the play button.
			upgradeCtr.plyButtonsSkins = new[] { Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero) };
			upgradeCtr.itemPriceTxt2 = With<Text>("Price");
			upgradeCtr.bikeDetails = Obj("BikeDetails");
			upgradeCtr.coinImg = Obj("Coin");
			upgradeCtr.specsArray = new[] { With<Image>("Power"), With<Image>("Grip"), With<Image>("Control") };
			upgradeCtr._NameTxt = With<Text>("Name");
			// Power, grip and control share one array of 11 zeros, so every spec bar reads the
			// same values.
			upgradeCtr.Power_num = upgradeCtr.Grip_num = upgradeCtr.Control_num = new float[11];
			upgradeCtr.nxtBtn = Obj("NextItem");
			upgradeCtr.PrevBtn = Obj("PrevItem");
			upgradeCtr.buttonSkins = new UpgradeController_BM.TypeSkins[0];
			// Fills the first five slots of the controller's own price list, which Lay left as it
			// was because it is not null.
			for (int i = 0; i < 5; i++)
				upgradeCtr.priceDetailsList[i] = new UpgradeController_BM.PricesDetals();
		});
		levels = Lay<LevelSelection_BikeMaster>("LevelSelection", l => {
			l.menuScriptRef = menu;
			l.upgradeScriptRef = upgrade;
			l.objs = new[] { levelPanel };
			l.objectsType1 = new[] { Obj("Head0"), Obj("Head1"), Obj("UnlockAll") };
			l.PlayBtnn = With<Image>("PlayBtn");
			l.LevlNumb_txt = With<Text>("LevelNumber");
			l.LockBtn = Obj("Lock");
			l.nxtBtnns = new[] { With<Button>("PrevLevel"), With<Button>("NextLevel") };
		});
		upgrade.lvlSelctionScript = levels;
		menu.lvlSelection = levels;
		// One frame after all references are wired, so the components start with everything in
		// place.
		Host.Frame();
	}

	[Fact]
	public void MainMenuOpensLevelsAndSettingsAndPaysForAVideo()
	{
		// With three levels unlocked, the selection is expected to open on level 3. The one second
		// of run time lets the interstitial show.
		LayMenuScene(3);
		menu.OpenLevelSelection();
		Host.Run(1f);
		Assert.Equal(1, Services.Ads.InterstitialsShown);
		Assert.False(menu.isMenuOpen());
		Assert.True(levelPanel.activeSelf);
		Assert.Equal("LEVEL 3", levels.LevlNumb_txt.text);

		levels.OpenMenu();
		Assert.True(menu.isMenuOpen());
		menu.OpenSettings();
		Assert.False(menu.isMenuOpen());
		Assert.True(menu.settingsRef.gameObject.activeSelf);
		menu.settingsRef.OpenMenu();
		Assert.True(menu.isMenuOpen());
		Host.Run(1.5f);
		// After a further 1.5 s, the reopened menu's play button is expected back at x = 0.
		Assert.Equal(0f, menu.objectsType1[0].transform.position.x);
		menu.userLevelsRef = Lay<UserLevels_BM>("UserLevels", u => {
			u.menuScriptRef = menu;
			u.userLevelsPop = Obj("UserLevelsPop", active: false);
		});
		menu.OpenUserLevels();
		Assert.False(menu.isMenuOpen());
		Assert.True(menu.userLevelsRef.userLevelsPop.activeSelf);
		menu.userLevelsRef.OpenMenu();
		menu.MoreGames();
		Assert.Contains(Host.Log, l => l.StartsWith("OpenURL market://search"));

		// PlayerPrefs start empty, so the reward of 1000 coins is the whole balance.
		menu.watchvideo();
		Assert.Equal(1000, StoreManager.GetCoins());

		Menu_BikeMaster.IsMultiPlayer = true;
		SelectWorld_BM.selectedWorld = 3;
		// Passing true is expected to drop multiplayer, go back to world 1 and open the level
		// panel.
		menu.OpenWorldSelection(true);
		Assert.False(Menu_BikeMaster.IsMultiPlayer);
		Assert.Equal(1, SelectWorld_BM.selectedWorld);
		Assert.True(levelPanel.activeSelf);
	}

	[Fact]
	public void WorldTwoOpensItsOwnLevelsAndAMultiplayerWorldIsPaidFor()
	{
		LayMenuScene(1);
		// World 2 reads levels_Wb_Unlocked, so four open levels show "LEVEL 4" with no lock.
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wb_Unlocked, 4);
		var worlds = Lay<SelectWorld_BM>("Worlds", w => { w.menuScriptRef = menu; w.lvlSelection = levels; });
		worlds.OpenLevelSelection(2);
		Assert.Equal(2, SelectWorld_BM.selectedWorld);
		Assert.False(worlds.gameObject.activeSelf);
		Assert.Equal("LEVEL 4", levels.LevlNumb_txt.text);
		Assert.False(levels.LockBtn.activeSelf);

		var profile = Lay<Profile_BM>("Profile", null, false);
		var multi = Lay<SelectMultiPlayerWorld>("MultiWorlds", w => { w.menuScriptRef = menu; w.StorePageRef = store; w._profileRef = profile; });
		// 2000 coins are enough to pay for multiplayer world 3, and paying is expected to make it
		// the selected world.
		StoreManager.AddCoins(2000, false);
		multi.SelectWorld(3);
		Assert.True(Menu_BikeMaster.IsMultiPlayer);
		Assert.Equal(3, SelectWorld_BM.selectedWorld);
		multi.ShowProfile();
		Assert.True(profile.gameObject.activeSelf);
	}

	[Fact]
	public void TooFewCoinsForAMultiplayerWorldOpenTheStore()
	{
		LayMenuScene(1);
		var multi = Lay<SelectMultiPlayerWorld>("MultiWorlds", w => { w.menuScriptRef = menu; w.StorePageRef = store; });
		// 4999 coins fall short for world 4, so the store opens and the world and mode stay
		// unchanged.
		StoreManager.AddCoins(4999, false);
		multi.SelectWorld(4);
		Assert.True(store.gameObject.activeSelf);
		Assert.False(Menu_BikeMaster.IsMultiPlayer);
		Assert.Equal(1, SelectWorld_BM.selectedWorld);
	}

	[Fact]
	public void LevelSelectionStepsThroughLevelsLocksAndAsksToBuyALockedOne()
	{
		LayMenuScene(2);
		levels.Open();
		Assert.Equal("LEVEL 2", levels.LevlNumb_txt.text);
		// nxtBtnns[0] is the previous-level button. It can be pressed at level 2 and is expected
		// to be disabled at level 1.
		Assert.True(levels.nxtBtnns[0].interactable);
		levels.NextClick();
		// The label is blanked at once and only shows the new level after the 0.6 s change has
		// run.
		Assert.Equal("", levels.LevlNumb_txt.text);
		Host.Run(0.6f);
		Assert.Equal("LEVEL 3", levels.LevlNumb_txt.text);
		Assert.True(levels.LockBtn.activeSelf);

		// Level 3 is locked, so OpenUpgrade requests billing item2 instead of opening the upgrade
		// page.
		levels.OpenUpgrade();
		Assert.Contains("item2", Services.Billing.Requested);
		Assert.True(levels.LockBtn.activeSelf);
		Assert.False(upgrade.gameObject.activeSelf);

		// Two steps back from level 3 reach level 1, which is open, so OpenUpgrade then records
		// SelectedLevel 1 and swaps the level panel for the upgrade page.
		levels.PrevClick();
		levels.PrevClick();
		Host.Run(0.6f);
		Assert.Equal("LEVEL 1", levels.LevlNumb_txt.text);
		Assert.False(levels.nxtBtnns[0].interactable);
		levels.OpenUpgrade();
		Assert.Equal(1, LevelSelection_BikeMaster.SelectedLevel);
		Assert.True(upgrade.gameObject.activeSelf);
		Assert.False(levelPanel.activeSelf);

		// Expected to write 15 to the world-2 counter and hide the unlock-all header.
		levels.unlockalllevels();
		Assert.Equal(15, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked, 1));
		Assert.False(levels.objectsType1[2].activeSelf);
	}

	[Fact]
	public void DraggingTheLevelStripSelectsTheLevelAtTheFocus()
	{
		Lay<SoundManager>("SoundManager", m => { m.source1 = m.gameObject.AddComponent<AudioSource>(); m.source1Clips = new[] { new AudioClip() }; });
		var creator = Lay<LevelButtonsCreator_BM>("LevelButtons", c => c._sprits = new[] {
			Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero),
			Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero) });
		// The strip sits at x = 50 and may move between -20 and 20. Two level buttons are parented
		// to its slider at world x 0 and 6, and the focus transform stays at the origin.
		var strip = Lay<SliderControllerNew>("Strip", c => { c.transform.position = new Vector3(50, 0, 0); c.Slider = Obj("Slider"); c.isReady = true; c.maxLeft = -20; c.maxRight = 20; });
		var focus = Obj("Focus").transform;
		LevelSObject Button(string level, float x)
		{
			return Lay<LevelSObject>("Level" + level, b => {
				b.transform.SetParent(strip.Slider.transform);
				b.objToCheck = focus;
				b.lvlNumber = b.gameObject.AddComponent<TextMesh>();
				b.lvlNumber.text = level;
				b.skin = b.gameObject.AddComponent<SpriteRenderer>();
				b.levelsBtnCreatorRef = creator;
				b.transform.position = new Vector3(x, 0, 0);
			});
		}
		var first = Button("1", 0);
		var second = Button("2", 6);
		second.isLock = 1;
		LevelSelection_BikeMaster.SelectedLevel = 0;
		// With no drag, the unlocked first button lies on the focus and is expected to become the
		// selected level.
		Host.Run(1f);
		Assert.Equal(1, LevelSelection_BikeMaster.SelectedLevel);

		// The pressed pointer sweeps from x 600 to x 40 in steps of 20, which is 29 frames. An
		// extra frame follows, then the release.
		for (int x = 600; x >= 40; x -= 20)
		{
			Host.SetMouse(new Vector3(x, 300, 0), true);
			Host.Frame();
		}
		Host.Frame();
		Host.SetMouse(new Vector3(40, 300, 0), false);
		Host.Run(1f);
		// The slider is expected to settle near -5.94, which brings the second button, first at x
		// 6, onto the focus. Because it is locked, it takes sprite 1, scale 1.5 and alpha 0.3,
		// while the first button drops back to scale 1.
		Assert.Equal(-5.94f, strip.Slider.transform.position.x, 1);
		Assert.Equal(2, LevelSelection_BikeMaster.SelectedLevel);
		Assert.Same(creator._sprits[1], second.skin.sprite);
		Assert.Equal(1.5f, second.transform.localScale.x, 2);
		Assert.Equal(0.3f, second.skin.color.a, 2);
		Assert.Equal(1f, first.transform.localScale.x, 2);
		// Deactivating the strip is expected to return the slider's local x to 0.
		strip.gameObject.SetActive(false);
		Assert.Equal(0f, strip.Slider.transform.localPosition.x);
	}

	/// <summary>
	/// Starts on bike 1 and jersey 1, goes from level selection to the upgrade page, and waits 1.1
	/// s for the page's transition.
	/// </summary>
	void OpenUpgradePage()
	{
		BikeUpgrade.current_bike = BikeUpgrade.current_jacket = 1;
		levels.Open();
		levels.OpenUpgrade();
		Host.Run(1.1f);
	}

	[Fact]
	public void UpgradePageDressesTheRiderBuysTheBikeAndStartsTheRace()
	{
		LayMenuScene(1);
		var jersey2 = new Texture2D(1, 1);
		// Registered under the path that jersey 2 is looked up by, so the test can check that this
		// very texture ends up on the jacket material.
		Host.Register("Jersey/jersy2", jersey2);
		OpenUpgradePage();
		Assert.True(bike.bikes[0].activeSelf);

		upgradeCtr.SelectCategory("Jersey");
		// Each item change is given 1.3 s to run before its result is checked.
		upgradeCtr.NextItem();
		Host.Run(1.3f);
		Assert.Equal(2, bike.current_jacketMenu);
		Assert.Same(jersey2, bike.jacket.material.mainTexture);
		Assert.Equal("200", upgradeCtr.itemPriceTxt2.text);

		upgradeCtr.SelectCategory("Bike");
		// Next from bike 1 is expected to show bikes[2], the "LT Bumbleray", priced 10000.
		upgradeCtr.NextItem();
		Host.Run(1.3f);
		Assert.True(bike.bikes[2].activeSelf);
		Assert.False(bike.bikes[0].activeSelf);
		Assert.Equal("LT Bumbleray", upgradeCtr._NameTxt.text);
		Assert.Equal("10000", upgradeCtr.itemPriceTxt2.text);
		// With 10500 coins, the 10000 price leaves 500. The purchase is expected to make bike 3
		// current, mark bikesUnlocked[2] as 0 and load 1GamePlay after 0.6 s.
		StoreManager.AddCoins(10500, false);
		upgrade.GotoLevel();
		Assert.Equal(500, StoreManager.GetCoins());
		Assert.Equal(3, BikeUpgrade.current_bike);
		Assert.Equal(0, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10)[2]);
		Assert.Same(upgradeCtr.plyButtonsSkins[0], upgradeCtr.playButton.image.overrideSprite);
		Host.Run(0.6f);
		Assert.Equal("1GamePlay", Application.loadedLevelName);
		Assert.Equal(0, LevelsManager.levelToLoad);
	}

	[Fact]
	public void TooFewCoinsForABikeOpenTheStoreAndABoughtPackUnlocksNoBike()
	{
		LayMenuScene(1);
		// Pack 1 is the only pack marked 0. Opening the page is expected to leave bikesUnlocked[1]
		// at 1.
		PlayerPrefManager.setIntArrayVal(PlayerPrefManager.totalPacksUnlocked, new[] { 1, 0, 1, 1, 1, 1, 1, 1, 1, 1 });
		OpenUpgradePage();
		Assert.Equal(1, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10)[1]);

		upgradeCtr.SelectCategory("Bike");
		upgradeCtr.NextItem();
		Host.Run(1.3f);
		// 4999 coins are too few for the bike. Play is expected to request billing item1, keep the
		// coins and load no scene.
		StoreManager.AddCoins(4999, false);
		upgrade.GotoLevel();
		Assert.Contains("item1", Services.Billing.Requested);
		Assert.Equal(4999, StoreManager.GetCoins());
		Host.Run(0.6f);
		Assert.NotEqual("1GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockingAllBikesReachesTheBikesOnly()
	{
		LayMenuScene(1);
		// With the all-bikes flag set, opening the page is expected to mark bikes 0 to 8 as 0 and
		// leave the last as 1, keep pack 1 at 1, and hide the unlock-all-bikes button.
		PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
		OpenUpgradePage();
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 1 }, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 1, 10));
		Assert.Equal(1, PlayerPrefManager.getIntArrayVal(PlayerPrefManager.totalPacksUnlocked, 1, 10)[1]);
		Assert.False(upgrade.objectsType2[2].activeSelf);
	}

	[Fact]
	public void LoadingScreenShowsProgressUntilTheLevelIsLoaded()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		var load = LayLoading();
		loading.LoadTheLevel("1GamePlay");
		// After 16 frames the progress is expected to read 50 %, with the bike image at x 32.
		Host.Frame(16);
		Assert.True(load.img.activeSelf);
		Assert.Equal("Loading..  50 %", load.progressTxt.text);
		Assert.Equal(32f, load.bikeImg.transform.position.x, 1);
		Host.Run(0.3f);
		Assert.Equal("1GamePlay", Application.loadedLevelName);
		// The loader object is expected to survive the scene load, with its picture hidden again
		// and the static async handle cleared.
		Assert.True(load);
		Assert.False(load.img.activeSelf);
		Assert.Null(loading.asyncObject);
	}

	[Fact]
	public void StoreTurnsPagesAndBuysCoinsOnlyWhenBillingPays()
	{
		LayMenuScene(1);
		store.Open();
		// On page 0 the previous arrow is hidden. After moving to page 1, the slider reaches -800
		// and only the previous arrow shows.
		Assert.False(store.prvNxtBtns[0].gameObject.activeSelf);
		store.gotoPage(1);
		Host.Run(0.6f);
		Assert.Equal(-800f, store.Slider.transform.localPosition.x, 1);
		Assert.True(store.prvNxtBtns[0].gameObject.activeSelf);
		Assert.False(store.prvNxtBtns[1].gameObject.activeSelf);

		// Without TestPays the billing request is recorded but no coins arrive. With it, item 1
		// gives 10000.
		store.BuyItem(1);
		Assert.Contains("item1", Services.Billing.Requested);
		Assert.Equal(0, StoreManager.GetCoins());
		Services.Billing.TestPays = true;
		store.BuyItem(1);
		Assert.Equal(10000, StoreManager.GetCoins());
	}

	[Fact]
	public void RateLikeAndSharePopupsOpenCloseAndKeepTheLike()
	{
		LayMenuScene(1);
		menu.Close();
		var rate = Lay<RateUs_BM>("Rate", r => { r.menuScriptRef = menu; r.objectsType1 = new[] { Obj("RatePanel", default, r.gameObject) }; r.objectsType2 = new[] { Obj("Stars", default, r.gameObject) }; }, false);
		var like = Lay<LikeUs_BM>("Like", l => l.menuScriptRef = menu, false);
		var share = Lay<Share_BM>("Share", sh => { sh.menuScriptRef = menu; sh.dynmaicText = With<Text>("ShareText"); }, false);
		rate.Open();
		Host.Run(0.3f);
		// Closing after 0.3 s and opening again checks that a reopen mid-animation still ends with
		// the panel at y 0 and the stars at full scale.
		rate.Close();
		rate.Open();
		Host.Run(2f);
		Assert.Equal(0f, rate.objectsType1[0].transform.position.y);
		Assert.Equal(1f, rate.objectsType2[0].transform.localScale.x);
		Assert.True(rate.gameObject.activeSelf);
		rate.RateUs();
		Assert.False(rate.gameObject.activeSelf);

		like.Open();
		like.LikeUs();
		// Liking is kept in PlayerPrefs as 1 under the liked key.
		Assert.Equal(1, PlayerPrefManager.getIntVal(PlayerPrefManager.liked, 0));
		like.OpenMenu();
		Assert.False(like.gameObject.activeSelf);
		Assert.True(menu.isMenuOpen());

		share.Open();
		share.AssignText();
		Assert.Equal("Share to support", share.dynmaicText.text);
		share.ShareUs();
		Assert.False(share.gameObject.activeSelf);
	}

	[Fact]
	public void EditorReturnsToTheUserLevelsPageOfTheMenu()
	{
		AllMenuController_BikeMaster.startwithPage = 0;
		Menu_BikeMaster menuPage = null;
		UserLevels_BM userLevels = null;
		// This setup runs when 2StuntmasterMenu loads. Page 2 of AllMenuController is the inactive
		// user-levels object.
		Host.OnScene("2StuntmasterMenu", () => {
			menuPage = Lay<Menu_BikeMaster>("Menu", m => m.menuSet = Obj("MenuSet"));
			userLevels = Lay<UserLevels_BM>("UserLevels", u => {
				u.userLevelsPop = Obj("UserLevelsPop", active: false);
				u.scroll = With<Scrollbar>("Scroll");
				u.scroll2 = With<Scrollbar>("Scroll2");
			}, false);
			Lay<AllMenuController_BikeMaster>("AllMenu", a => a.pages = new[] { menuPage.gameObject, Obj("Worlds", active: false), userLevels.gameObject });
		});
		var editor = Lay<LevelEditorController>("Editor");
		// In test mode CheckBack is expected to load no scene, so the loaded name stays empty.
		MainView.nowinTestMode = true;
		editor.CheckBack();
		Host.Run(0.6f);
		Assert.Equal("", Application.loadedLevelName);
		MainView.nowinTestMode = false;
		// Out of test mode, going back is expected to load the menu scene with its main page
		// closed and the user-levels popup open, while startwithPage reads 0 again.
		editor.CheckBack();
		Host.Run(0.6f);
		Assert.Equal("2StuntmasterMenu", Application.loadedLevelName);
		Assert.False(menuPage.isMenuOpen());
		Assert.True(userLevels.userLevelsPop.activeSelf);
		Assert.Equal(0, AllMenuController_BikeMaster.startwithPage);
	}
}
