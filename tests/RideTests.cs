/*
 * Plays the 1GamePlay ride scene. For each fact, LayRide rebuilds the level, the touch-button UI
 * camera, the hidden HUD panels, a GameController, and a bike set with rider and ragdoll. Facts
 * then hold touch buttons, send triggers and collisions, and check speeds, rider lean, camera,
 * panels, scores and coins. The constructor restores the level scores and fail count, and Dispose
 * restores pants, multiplayer, time scale and scene, because these statics outlive a fact. The
 * fields keep the pieces of the last LayRide for Touch, Hold, Crash and CrossTheFinish.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The ride scene (1GamePlay): the level, the bike on touch buttons, crash and fail, finish, skip, pause, follow camera.
public class RideTests : GameTest, IDisposable
{
	/// <summary>
	/// Adds a T to a new child object at pos under parent and returns the T.
	/// </summary>
	static T Body<T>(string name, Vector3 pos, GameObject parent) where T : Component, new()
	{
		return Obj(name, pos, parent).AddComponent<T>();
	}

	/// <summary>
	/// A 2 by 2 touch target, thin in depth, that a ray from its camera can hit.
	/// </summary>
	static GameObject Button(string name, Vector3 pos, GameObject parent)
	{
		var b = Obj(name, pos, parent);
		b.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
		return b;
	}

	/// <summary>
	/// Projects a button's world position through cam to the screen point used for touches and
	/// clicks.
	/// </summary>
	static Vector2 OnScreen(Camera cam, Transform button)
	{
		return cam.WorldToScreenPoint(button.position);
	}

	/// <summary>
	/// Screen point of a named child of the bike's UI camera. It reads bike, so LayRide must have
	/// run first.
	/// </summary>
	Vector2 Touch(string button)
	{
		return OnScreen(bike.UICamera, bike.UICamera.transform.Find(button));
	}

	GameController game;
	RBike bike;
	GameObject rider, hip, scenery, rock;
	Levelfail fail;
	LevelComplte_BikeMaster complete;
	Pause_BikeMaster pause;
	SkipLevel_BM skip;
	StorePage_BM store;
	SmoothFollowCs cam;

	// Level n of world 1 with the bike at its start, the HUD panels hidden, and the UI camera's touch buttons.
	void LayRide(int level, Action layMore = null)
	{
		// The statics the scene reads are set before it loads: single player, world 1, no daily
		// challenge, the chosen level, and a save point.
		Menu_BikeMaster.IsMultiPlayer = false;
		SelectWorld_BM.selectedWorld = 1;
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
		LevelSelection_BikeMaster.SelectedLevel = level;
		GameController.savepoint = Vector3.one;
		Host.LoadScene("1GamePlay");

		// The touch UI is a prefab set far below the ride, at y -1000, so its buttons sit apart
		// from the ride.
		var ui = Host.Prefab("UICamera(Controls)");
		ui.AddComponent<Camera>();
		ui.transform.position = new Vector3(0, -1000, 0);
		var buttons = new[] { "LeftLean", "RightLean", "BackwardInput", "ForwardInput" };
		for (int i = 0; i < buttons.Length; i++)
			Button(buttons[i], ui.transform.position + new Vector3(i * 3 - 4.5f, -2, 10), ui);
		Host.Register("UICamera(Controls)", ui);

		Lay<AdManager>("AdManager");
		cam = Lay<SmoothFollowCs>("Main Camera", c => c.gameObject.AddComponent<Camera>());
		cam.tag = "MainCamera";
		Lay<GameEffectsControler>("Effects", e => {
			e.particleSystems = new[] { Host.Prefab("Confetti") };
			e.EndParticleEffects = new[] { Host.Prefab("Blast1"), Host.Prefab("Blast2"), Host.Prefab("Blast3") };
		});

		// The fail camera sits at y 1000, away from the ride and the UI, with its three buttons 10
		// in front of it.
		var failCam = Obj("FailCamera", new Vector3(0, 1000, 0)).AddComponent<Camera>();
		// The trailing false lays the panel inactive. The HUD panels start hidden and are expected
		// to open later.
		var failBM = Lay<LevelFail_BikeMaster>("LevelFail_BM", f => f.textToShow = Obj("FailText").AddComponent<Text>(), false);
		fail = Lay<Levelfail>("LevelFail", f => {
			f.targetCamera = failCam;
			f.levelFail_BMRef = failBM;
			f.Home = Button("Home", failCam.transform.position + new Vector3(-3, 0, 10), f.gameObject);
			f.Replay = Button("Levelreplay", failCam.transform.position + new Vector3(0, 0, 10), f.gameObject);
			f.Moregames = Button("Moregames", failCam.transform.position + new Vector3(3, 0, 10), f.gameObject);
			f.Bg = Obj("FailBg");
			f.pauseBtn = Obj("PauseBtn");
		}, false);
		complete = Lay<LevelComplte_BikeMaster>("LevelComplete", null, false);
		pause = Lay<Pause_BikeMaster>("Pause", null, false);
		store = Lay<StorePage_BM>("Store", s => {
			s.Slider = Obj("StoreSlider");
			s.prvNxtBtns = new[] { Obj("Prev").transform };
		}, false);
		game = Lay<GameController>("GameController", g => {
			g.levelFailRef = fail;
			// The resume offer and GameOver panels start inactive, and later facts check when they
			// open.
			g.prefailPg = Obj("PreFail", Vector3.zero, null, false);
			g.lvlCompleteScriptRef = complete;
			g.pauseScriptRef = pause;
			g.summaryTxts = new[] { Obj("Score").AddComponent<Text>(), Obj("Cash").AddComponent<Text>(), Obj("Total").AddComponent<Text>() };
			g.ContimueTime_img = Obj("ResumeTimer").AddComponent<Image>();
			g.GameOver = Obj("GameOver", Vector3.zero, null, false);
		});
		skip = Lay<SkipLevel_BM>("SkipLevel", s => {
			s.levelCompRef = complete;
			s._levelFailRef = fail;
			s.gameControllerRef = game;
			s.storeRef = store;
			s.coinsHave = Obj("CoinsHave").AddComponent<Text>();
		}, false);

		// The ground under both wheels, and a rock whose scenery piece turns its 3D collider on when crashed into.
		Obj("Ground", new Vector3(0, -1000.5f, 0)).AddComponent<Collider2D>().transform.localScale = new Vector3(10000, 2000, 1);
		scenery = Lay<CollisionConverter>("Scenery").gameObject;
		var piece = Obj("Rocks", new Vector3(30, 0, 0), scenery);
		rock = Obj("Rock", new Vector3(30, 0, 0), piece);
		// RockSolid starts disabled. After a crash the facts expect the scenery to have enabled
		// it.
		Body<BoxCollider>("RockSolid", new Vector3(30, 0, 0), piece).enabled = false;

		var set = Lay<BikeUpgrade>("BikeSet");
		rider = Lay<CharController>("AnChar", null, true, set.gameObject).gameObject;
		var ragdoll = Obj("PhChar", Vector3.zero, set.gameObject);
		Body<Rigidbody>("Hips001", Vector3.zero, ragdoll);
		// The four limbs become rightLeg, leftleg, righthand and lefthand, in that order.
		var limbs = new GameObject[4];
		for (int i = 0; i < 4; i++)
			limbs[i] = Body<HingeJoint>("Limb" + i, Vector3.zero, ragdoll).gameObject;
		hip = Obj("Hipp", new Vector3(0, 1, 0), rider);
		// The hip starts kinematic under the animated rider, and after a crash the camera is
		// expected to follow it.
		hip.AddComponent<Rigidbody>().isKinematic = true;
		var col3d = Body<Rigidbody>("bike3d_col", Vector3.zero, set.gameObject);
		col3d.isKinematic = true;
		// The bike body weighs 100, and its two wheels are separate 2D bodies under the set, 2
		// apart at x -1 and 1.
		bike = Lay<RBike>("Bike", b => {
			b.gameObject.AddComponent<Rigidbody2D>().mass = 100;
			b.COM = Obj("COM", Vector3.zero, b.gameObject).transform;
			b.frontwheel = Body<Rigidbody2D>("coll_front_wheel", new Vector3(1, 0, 0), set.gameObject);
			b.backwheel = Body<Rigidbody2D>("coll_rear_wheel", new Vector3(-1, 0, 0), set.gameObject);
			b.frontwheel.gameObject.AddComponent<CircleCollider2D>();
			b.backwheel.gameObject.AddComponent<CircleCollider2D>();
			b.FSuspension = Obj("FSuspension", Vector3.zero, b.gameObject);
			b.BWheelRod = Obj("BWheelRod", Vector3.zero, b.gameObject);
			b.AnChar = rider;
			b.PhChar = ragdoll;
			b.Hipp = hip;
			b.rightLeg = limbs[0]; b.leftleg = limbs[1]; b.righthand = limbs[2]; b.lefthand = limbs[3];
			b.bike3d_col = col3d.gameObject;
			// One renderer serves as helmet and jacket for both riders, while the pants are
			// separate, so the pant texture can be checked on each.
			b.anim_helmet = b.ragdoll_helmet = b.anim_jacket = b.ragdoll_jacket = Body<SkinnedMeshRenderer>("Outfit", Vector3.zero, rider);
			b.anim_pant = Body<SkinnedMeshRenderer>("Pants", Vector3.zero, rider);
			b.ragdoll_pant = Body<SkinnedMeshRenderer>("RagdollPants", Vector3.zero, ragdoll);
			// Head carries the collision tester. Colliding it with the rock is how the facts crash
			// the bike.
			Lay<RCollisionTester>("Head", null, true, b.gameObject);
		}, true, set.gameObject);
		// Extra objects are added before the first frame, so they are present when the scene
		// starts.
		layMore?.Invoke();
		Host.Frame();
	}

	/// <summary>
	/// Touches one button for the given seconds of run time, then lifts every touch.
	/// </summary>
	void Hold(string button, float seconds)
	{
		Host.SetTouches(Touch(button));
		Host.Run(seconds);
		Host.SetTouches();
	}

	/// <summary>
	/// Copies fixedscores over levelscores and clears the fail count, since failed rides lower the
	/// scores of later facts.
	/// </summary>
	public RideTests()
	{
		GameController.fixedscores.CopyTo(GameController.levelscores, 0);
		GameController.totalFails = 0;
	}

	/// <summary>
	/// Restores the statics a fact may change and loads an empty scene, so the next fact starts
	/// clean.
	/// </summary>
	public void Dispose()
	{
		BikeUpgrade.current_pant = 1;
		Menu_BikeMaster.IsMultiPlayer = false;
		Time.timeScale = 1;
		Host.LoadScene("none");
	}

	[Fact]
	public void LevelsManagerBuildsTheChosenLevelAndMeasuresTheMultiplayerRace()
	{
		Menu_BikeMaster.IsMultiPlayer = false;
		SelectWorld_BM.selectedWorld = 1;
		LevelsManager.levelToLoad = 1;
		var sky = new[] { new Material(), new Material() };
		var worlds = new[] { Obj("World1", Vector3.zero, null, false), Obj("World2") };
		// With levelToLoad 1, Level2 is expected to be built instead of Level1. For world 1, the
		// first skybox is used and World1 is switched on while World2 is switched off.
		Lay<LevelsManager>("LevelsManager", m => {
			m.Level_obj = worlds;
			m.WorldSky = sky;
			m.levels = new[] { Host.Prefab("Level1"), Host.Prefab("Level2") };
		});
		Assert.NotNull(GameObject.Find("Level2(Clone)"));
		Assert.Null(GameObject.Find("Level1(Clone)"));
		Assert.Same(sky[0], RenderSettings.skybox);
		Assert.True(worlds[0].activeSelf);
		Assert.False(worlds[1].activeSelf);

		Host.Reset();
		Menu_BikeMaster.IsMultiPlayer = true;
		SelectWorld_BM.selectedWorld = 3;
		LevelsManager.levelToLoad = 0;
		var race = Host.Prefab("Race1");
		// The finish at x 510 and the bike set at x 10 give the race distance of 500.
		Obj("Finish", new Vector3(510, 0, 0), race).AddComponent<LevelFinishTrigger>();
		Host.OnScene("1GamePlay", () => {
			Obj("BikeSet", new Vector3(10, 0, 0)).AddComponent<BikeUpgrade>();
			Lay<LevelsManager>("LevelsManager", m => {
				m.Level_obj = new[] { Obj("World1"), Obj("World2") };
				m.MultiPlayerWorldList = new[] { new MultiPlayerPackage { Levels = new[] { new MultiPlayerWorlds { Level = race, SkyBox = sky[1] } } } };
			});
		});
		// Loading runs through the Loading layout. The 1GamePlay setup registered above then runs
		// when the ride scene arrives.
		var load = LayLoading();
		loading.LoadTheLevel("1GamePlay");
		Host.Run(0.6f);
		Assert.Equal(500, BikeUpgrade.Instance.distance);
		Assert.False(load.img.activeSelf);
		Menu_BikeMaster.IsMultiPlayer = false;
	}

	[Fact]
	public void TouchesDriveTheBikeAndLeanTheRider()
	{
		// Registered under Pants/pant4 with current_pant 4, so both pant renderers are expected to
		// get this texture.
		var pants = new Texture2D(1, 1);
		Host.Register("Pants/pant4", pants);
		BikeUpgrade.current_pant = 4;
		LayRide(1);
		Assert.Same(bike.transform, cam.player);
		Assert.Same(pants, bike.anim_pant.material.mainTexture);
		Assert.Same(pants, bike.ragdoll_pant.material.mainTexture);

		Hold("ForwardInput", 1f);
		float speed = bike.GetComponent<Rigidbody2D>().velocity.x;
		Assert.True(speed > 5);
		// 347.5 degrees is a lean of -12.5 about z while throttling.
		Assert.Equal(347.5f, rider.transform.localEulerAngles.z, 0);

		Hold("LeftLean", 1f);
		Assert.True(bike.GetComponent<Rigidbody2D>().velocity.x < speed + 1, "leaning alone does not drive");
		// LeftLean alone adds no more than 1 to the speed, turns the bike at an angular velocity
		// of 80, and leans the rider to 25.
		Assert.Equal(80, bike.GetComponent<Rigidbody2D>().angularVelocity);
		Assert.Equal(25, rider.transform.localEulerAngles.z, 0);
	}

	[Fact]
	public void BoosterTriggerPushesTheBikeWithoutThrottle()
	{
		LayRide(1);
		var booster = Obj("BoosterTrigger");
		booster.tag = "Booster";
		booster.AddComponent<Checkcamtrigger>();

		// Only the front wheel sets off the booster. The rear wheel's contact leaves the speed at
		// 0.
		Host.Trigger(booster, bike.backwheel.gameObject);
		Host.Run(0.5f);
		Assert.Equal(0, bike.GetComponent<Rigidbody2D>().velocity.x);
		Host.Trigger(booster, bike.frontwheel.gameObject);
		Host.Run(0.5f);
		Assert.True(bike.GetComponent<Rigidbody2D>().velocity.x > 2);

		// After Addangularforce, time runs at normal scale and the bike climbs faster than 5.
		bike.StartCoroutine(bike.Addangularforce());
		Host.Run(0.5f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(bike.GetComponent<Rigidbody2D>().velocity.y > 5);
	}

	[Fact]
	public void OlderFollowCamerasTakeTheTargetsHeadingAndStayLevel()
	{
		var player = Obj("Bike");
		player.tag = "Player";
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		var follower = Obj("Player1");
		Obj("FollowCam").AddComponent<camfollow>();
		var follow2 = Obj("FollowCam2", new Vector3(0, 3, -3)).AddComponent<SmoothFollow2>();
		follow2.target = player.transform;
		Host.Run(1f);
		// camfollow turns Player1 to the Player's 90-degree heading, and SmoothFollow2 keeps its
		// right axis level, with right.y at 0.
		Assert.Equal(90, follower.transform.eulerAngles.y, 1);
		Assert.Equal(0, follow2.transform.right.y, 2);
	}

	[Fact]
	public void CameraFollowsTheBikeBacksOffOnLongViewAndWatchesTheRiderAfterACrash()
	{
		LayRide(1);
		var longView = Obj("LongViewTrigger");
		longView.tag = "Longview";
		longView.AddComponent<Checkcamtrigger>();

		Host.SetTouches(Touch("ForwardInput"));
		Host.Run(2f);
		// While riding, the camera stays at z -10, level with the bike on x or up to 4 units
		// behind it.
		Assert.Equal(-10, cam.transform.position.z, 1);
		Assert.InRange(bike.transform.position.x - cam.transform.position.x, 0, 4);
		Host.Trigger(longView, bike.frontwheel.gameObject);
		Host.Run(2f);
		// The Longview trigger backs the camera off to z -15.
		Assert.Equal(-15, cam.transform.position.z, 1);

		Host.Collide(GameObject.Find("Head"), rock);
		// Once the Head hits the rock, the camera follows the rider's hip instead of the bike.
		Assert.Same(hip.transform, cam.player);
		Host.SetTouches();
	}

	// The bike's collision body enters a finish trigger.
	void CrossTheFinish()
	{
		// A collider child of the bike enters a fresh Finish trigger.
		var body = Obj("BikeCollisionBody", Vector3.zero, bike.gameObject);
		body.AddComponent<Collider2D>();
		Host.Trigger(Obj("Finish").AddComponent<LevelFinishTrigger>().gameObject, body);
	}

	void Crash()
	{
		// Half a second of throttle gets the bike moving before the Head hits the rock.
		Hold("ForwardInput", 0.5f);
		Host.Collide(GameObject.Find("Head"), rock);
	}

	[Fact]
	public void CrashOffersAResumeForFiveSecondsThenFailsTheLevelAndReplayReloadsIt()
	{
		LayRide(1);
		Crash();
		// The crash makes the 3D collision body non-kinematic and turns on the rock's solid
		// collider.
		Assert.False(bike.bike3d_col.GetComponent<Rigidbody>().isKinematic);
		Assert.True(scenery.GetComponentInChildren<BoxCollider>().enabled);
		Host.Run(1.5f);
		Assert.False(game.prefailPg.activeSelf);
		// A second Head contact 1.5 seconds in is expected to leave time at normal speed.
		Host.Collide(GameObject.Find("Head"), rock);
		Assert.Equal(1, Time.timeScale);

		Host.Run(1.5f);
		// Three seconds after the crash, the resume offer is showing and the fail panel is not.
		Assert.True(game.prefailPg.activeSelf);
		Assert.False(fail.gameObject.activeSelf);
		// Five more seconds end the offer and open the fail panel. The level score drops from 1000
		// to 900 and one fail is counted.
		Host.Run(5f);
		Assert.False(game.prefailPg.activeSelf);
		Assert.True(fail.gameObject.activeSelf);
		Assert.Equal(900, GameController.levelscores[0]);
		Assert.Equal(1, GameController.totalFails);

		// After 0.9 seconds, Replay is pressed and released over two frames. That reloads
		// 1GamePlay, which destroys this GameController.
		Host.Run(0.9f);
		Host.SetMouse(OnScreen(fail.targetCamera, fail.Replay.transform), true);
		Host.Frame(2);
		Host.SetMouse(Vector3.zero, false);
		Assert.False(game);
		Assert.Equal("1GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void RewardVideoDuringTheCountdownRestartsTheLevelWithoutAFail()
	{
		LayRide(1);
		Crash();
		Host.Run(4f);
		// Taking the reward video 4 seconds into the offer closes it and restarts the level,
		// without a fail or a lower score.
		game.watchVideoResume();
		Assert.Equal(1, Services.Ads.RewardVideosShown);
		Assert.False(game.prefailPg.activeSelf);
		Host.Frame();
		Assert.False(game);
		Assert.Equal(1000, GameController.levelscores[0]);
		Assert.Equal(0, GameController.totalFails);
	}

	[Fact]
	public void FinishingTheTopLevelScoresUnlocksTheNextPaysAndOpensTheCompletePanel()
	{
		// Level 3 is the highest unlocked. Finishing it unlocks 4, adds its 2000 score to the 500
		// total, and pays 2000 coins.
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 3);
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, 500);
		LayRide(3);
		var finish = Obj("Finish", new Vector3(100, 0, 0)).AddComponent<LevelFinishTrigger>();
		var bodyCollider = Obj("BikeCollisionBody", Vector3.zero, bike.gameObject);
		bodyCollider.AddComponent<Collider2D>();

		Host.Trigger(finish.gameObject, bodyCollider);
		Assert.Equal(4, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));
		Assert.Equal(2500, PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0));
		Assert.Equal(2000, StoreManager.GetCoins());
		Assert.Equal("Level Score :   2000", game.summaryTxts[0].text);
		// The complete panel opens between 1.4 and 1.6 seconds after the finish, along with
		// Blast3.
		Host.Run(1.4f);
		Assert.False(complete.gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.True(complete.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Blast3(Clone)"));

		// NextLevel selects level 4 and sets levelToLoad to 3, one less, and reloads the scene
		// within 0.6 seconds.
		complete.NextLevel();
		Host.Run(0.6f);
		Assert.Equal(4, LevelSelection_BikeMaster.SelectedLevel);
		Assert.Equal(3, LevelsManager.levelToLoad);
		Assert.False(game);
	}

	[Fact]
	public void ReplayingAnUnlockedLevelOrADailyChallengeUnlocksAndPaysNothing()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 5);
		for (int daily = 0; daily < 2; daily++)
		{
			LayRide(2);
			DailyChallangePage_BM.isDailyChalLevelPlaying = daily == 1;
			CrossTheFinish();
			// Level 2 with 5 unlocked shows a cash reward of 0, and 1000 as a daily challenge.
			// Either way, no level is unlocked and the coins stay at 0.
			Assert.Equal(daily == 1 ? "Cash Reward :   1000" : "Cash Reward :   0", game.summaryTxts[1].text);
		}
		Assert.Equal(5, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));
		Assert.Equal(0, StoreManager.GetCoins());
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
	}

	[Fact]
	public void EachFailCostsAHundredDownToHalfTheScoreUntilTheLevelIsFinishedAndLaterFailsAreIgnored()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 2);
		// Six fails at 100 each would take 1000 down to 400, but the score is expected to stop at
		// half, 500.
		for (int i = 0; i < 6; i++)
		{
			LayRide(1);
			Crash();
			Host.Run(8f);
		}
		Assert.Equal(500, GameController.levelscores[0]);
		Assert.Equal(6, GameController.totalFails);

		LayRide(1);
		CrossTheFinish();
		// The finish scores the lowered 500, and levelscores[0] is then back at 1000.
		Assert.Equal("Level Score :   500", game.summaryTxts[0].text);
		Assert.Equal(1000, GameController.levelscores[0]);
		// A crash after the finish opens no fail panel and adds no fail.
		Crash();
		Host.Run(8f);
		Assert.False(fail.gameObject.activeSelf);
		Assert.Equal(6, GameController.totalFails);
	}

	[Fact]
	public void OpponentContactsDoNotCrashAndAMultiplayerCrashRespawnsTheBike()
	{
		CharController opponentRider = null;
		// The opponent is built in layMore, so it exists before the first frame.
		LayRide(1, () => {
			var set = Obj("OpponentSet", new Vector3(0, 5, 0));
			opponentRider = Lay<CharController>("OpponentChar", null, true, set);
			Lay<RBikeOpponent>("Opponent", o => {
				o.gameObject.AddComponent<Rigidbody2D>();
				o.oppPic = Body<Renderer>("OppPic", Vector3.zero, o.gameObject);
				o.FSuspension = o.BWheelRod = o.PhChar = Obj("OppPart", Vector3.zero, o.gameObject);
				o.COM = o.PhChar.transform;
				o.frontwheel = Body<Rigidbody2D>("OppFront", new Vector3(1, 5, 0), set);
				o.backwheel = Body<Rigidbody2D>("OppBack", new Vector3(-1, 5, 0), set);
				o.frontwheel.gameObject.AddComponent<CircleCollider2D>();
				o.AnChar = opponentRider.gameObject;
				o.Hipp = Body<Rigidbody>("OppHipp", Vector3.zero, opponentRider.gameObject).gameObject;
			}, true, set);
		});
		// The opponent's Addangularforce is also expected to leave time at normal speed.
		RBikeOpponent.Instance.StartCoroutine(RBikeOpponent.Instance.Addangularforce());
		Assert.Equal(1, Time.timeScale);
		var opponent = Obj("OpponentBike");
		opponent.tag = "Opponent";
		// Touching an object tagged Opponent leaves the 3D body kinematic, so it does not count as
		// a crash.
		Host.Collide(GameObject.Find("Head"), opponent);
		Assert.True(bike.bike3d_col.GetComponent<Rigidbody>().isKinematic);

		Menu_BikeMaster.IsMultiPlayer = true;
		// In multiplayer a crash keeps the body kinematic. About a second later the bike is back
		// above y 1, with no resume offer and no fail panel.
		Crash();
		Assert.True(bike.bike3d_col.GetComponent<Rigidbody>().isKinematic);
		Host.Run(1.05f);
		Assert.True(bike.transform.position.y > 1);
		Host.Run(8f);
		Assert.False(game.prefailPg.activeSelf);
		Assert.False(fail.gameObject.activeSelf);

		// The opponent poses its own rider, and the finish shows the GameOver panel.
		Hold("LeftLean", 1f);
		Assert.Equal(25, rider.transform.localEulerAngles.z, 0);
		// The player's LeftLean leans only the player's rider to 25, and the opponent's rider
		// stays at 0.
		Assert.Equal(0, opponentRider.transform.localEulerAngles.z, 0);
		CrossTheFinish();
		Assert.True(game.GameOver.activeSelf);
	}

	[Fact]
	public void SkipNeedsTenThousandCoinsElseOpensTheStore()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.levels_Wa_Unlocked, 2);
		// 9999 coins is one short of the 10000 that skipping needs, so the store opens instead.
		StoreManager.AddCoins(9999, false);
		LayRide(2);
		skip.Open();
		skip.SkipLevel();
		Assert.True(store.gameObject.activeSelf);
		Assert.Equal(9999, StoreManager.GetCoins());
		Assert.Equal(2, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));

		store.Close();
		StoreManager.AddCoins(1, false);
		skip.SkipLevel();
		// With 10000 coins the skip goes through: level 3 unlocks and the coins are expected at
		// 2000. Within 0.6 seconds, levelToLoad is 2 and the scene reloads.
		Assert.Equal(2000, StoreManager.GetCoins());
		Assert.Equal(3, PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1));
		Assert.False(skip.gameObject.activeSelf);
		Host.Run(0.6f);
		Assert.Equal(2, LevelsManager.levelToLoad);
		Assert.False(game);
	}

	[Fact]
	public void PauseStopsTheRideUntilResumed()
	{
		LayRide(1);
		// OnApplicationPause, sent as a message, opens the pause panel. A held throttle does not
		// move the bike until Resume.
		game.gameObject.SendMessage("OnApplicationPause");
		Assert.True(pause.gameObject.activeSelf);

		Host.SetTouches(Touch("ForwardInput"));
		Host.Run(1f);
		Assert.Equal(0, bike.GetComponent<Rigidbody2D>().velocity.x);
		pause.Resume();
		Host.Run(1f);
		Assert.True(bike.GetComponent<Rigidbody2D>().velocity.x > 5);
		Host.SetTouches();
	}
}
