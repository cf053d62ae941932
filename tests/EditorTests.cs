/*
 * Drives the level editor through the Host helpers and checks placing, moving, rotating, deleting,
 * test riding, saving, publishing and playing user levels. The constructor resets static editor
 * state, registers the Long1 and Ramp2 pieces and builds the LevelParser. It then has LayEditor
 * rebuild the editor objects on each load of LevelEditor or LEVEL_USERS, and LayEditor keeps the
 * camera, list, sub type, controller, publish popup and snap switch in fields the tests read.
 * Tests place pieces with Place, move them with Drag or raw mouse frames, and compare the results
 * with the camera's projection. Saved levels are read back as XML from PlayerPrefs, and WaitFor
 * covers WWW requests that finish on other threads.
 */
using System;
using System.Xml;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The level editor and the user levels: the LevelEditor scene laid out as its file would hold it.
public class EditorTests : GameTest, IDisposable
{
	Camera cam;
	InventoryList list;
	InventoryObject subType;
	LevelEditorController controller;
	publishPop_BM publishPop;
	SnapSwitch snap;

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test. The statics below
	/// would otherwise carry over from one test to the next in the same process.
	/// </summary>
	public EditorTests()
	{
		// Sends every WWW request to this machine instead of an outside host.
		WWW.ServerOverride = "http://127.0.0.1:9";
		prevCreated.lvledit = false;
		MainView.allobjs.Clear();
		RTController.InventortList.Clear();
		RTController.selectedObject = RTController.highLightedObject = null;
		TutorialCheck.inTutorialMoode = false;
		Motorcycle_Controller.crash = false;
		RTController.SnapOn = false;
		Menu.skyboxnumber = -1;
		Menu.lvldistance = 1;
		// Only Long1 gets a collider, a box 2 units wide, so physics queries can hit it. Ramp2 is
		// registered with none.
		var piece = Host.Prefab("Long1");
		piece.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		Host.Register("OBJECTS/Long1", piece);
		Host.Register("OBJECTS/Ramp2", Host.Prefab("Ramp2"));
		var timer = new GameObject("CountDowntimer");
		timer.AddComponent<GUIText>();
		var parser = new GameObject("LevelParser").AddComponent<LevelParser>();
		parser.loadingscreen = new GameObject("Loadingscreen");
		// The update popup's buttons wait below the screen.
		parser.updateBtn = Go("UpdateBtn").AddComponent<GUITexture>();
		parser.updateBtn.transform.position = new Vector3(0.5f, -0.48f, 0);
		parser.CloseBtn = Go("CloseBtn").AddComponent<GUITexture>();
		parser.CloseBtn.transform.position = new Vector3(0.5f, -0.65f, 0);
		// There are three skyboxes so that index 2 exists. The save and play tests pick theme 2
		// and compare RenderSettings.skybox with skybox[2].
		parser.skybox = new[] { new Material(), new Material(), new Material() };
		Host.Frame();
		// These are registered after the first frame, so LayEditor builds the scene again on every
		// later load of either scene. The flag ends up in MainView.isloaded and is true only for
		// LEVEL_USERS.
		Host.OnScene("LevelEditor", () => LayEditor(false));
		Host.OnScene("LEVEL_USERS", () => LayEditor(true));
	}

	// Static events of the editor keep their handlers until the objects are disabled.
	public void Dispose()
	{
		Host.LoadScene("Empty");
	}

	/// <summary>
	/// The null check uses Unity's Object-to-bool conversion, so with no parent the new object
	/// stays at the root.
	/// </summary>
	static GameObject Go(string name, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent) g.transform.SetParent(parent.transform);
		return g;
	}

	/// <summary>
	/// Builds the objects the editor scripts find by name or hold by reference. Because it also
	/// reassigns cam, list, subType, controller, publishPop and snap, those fields always point
	/// into the scene loaded last.
	/// </summary>
	void LayEditor(bool isloaded)
	{
		new GameObject("AdManager").AddComponent<AdManager>();
		var fx = new GameObject("Effects").AddComponent<GameEffectsControler>();
		fx.particleSystems = new[] { Host.Prefab("Blast") };
		fx.EndParticleEffects = new[] { Host.Prefab("E1"), Host.Prefab("E2"), Host.Prefab("E3") };
		Go("Startpoint");
		Go("Playerpos");
		Go("Finishingpoint");
		Go("LevelComplete_End").transform.position = new Vector3(100, 0, 0);
		Go("Endpoint1");
		var compCam = Go("Completecamera");
		compCam.AddComponent<Camera>();
		compCam.AddComponent<Loopmove>();
		Go("Zoom", Go("Playarecontrols")).AddComponent<GUITexture>();
		Go("spublish").AddComponent<GUITexture>();
		var sound = Go("Soundmanager");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<Leveleditorsound>().Sounds = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };

		var camGo = new GameObject("Main Camera");
		// The camera object stays inactive while its components get their references, and is
		// switched on once all are set. Its scripts therefore start with camref, the bike and the
		// buttons in place.
		camGo.SetActive(false);
		camGo.tag = "MainCamera";
		camGo.transform.position = new Vector3(22, 10, -20);
		cam = camGo.AddComponent<Camera>();
		camGo.AddComponent<AudioSource>();
		camGo.AddComponent<SmoothFollowCs>();
		camGo.AddComponent<MainCamera>();
		camGo.AddComponent<RTCameraController>();
		var view = camGo.AddComponent<MainView>();
		view.isloaded = isloaded;
		view.camref = cam;
		var bike = Host.Prefab("Bike");
		// This is the rider's collision body. The test ride fires the finish trigger with it.
		Go("BikeCollisionBody", bike).AddComponent<CircleCollider2D>();
		view.originalBikeRef = bike;
		view.testSceneBtn = Go("TestBtn");
		view.editSceneBtn = Go("EditBtn");
		view.startPointBtn = Go("StartBtn");
		view.endPointBtn = Go("EndBtn");
		view.NewlevelCompletesetup = Go("NewlevelCompletesetup");
		view.playareaSound = new[] { new AudioClip(), new AudioClip() };
		camGo.SetActive(true);

		var rtc = Go("RTControllers");
		Go("TranslatingPlane", rtc).AddComponent<Renderer>();
		// RotatingPlane has a box collider and sits 3 units to the right of RTControllers. It is
		// the handle the rotation test drags around the controllers' position.
		var rotating = Go("RotatingPlane", rtc);
		rotating.AddComponent<Renderer>();
		rotating.AddComponent<BoxCollider>();
		rotating.transform.localPosition = new Vector3(3, 0, 0);
		rtc.AddComponent<RTController>().cameraUsing = cam;

		var inventory = Go("Inventory").AddComponent<Inventory>();
		var listGo = new GameObject("InventoryList");
		// Like the camera, the list is wired while inactive and then switched on.
		listGo.SetActive(false);
		list = listGo.AddComponent<InventoryList>();
		list.gob = Go("InventoryObj", Go("ListContent")).AddComponent<Image>();
		list.gob.gameObject.AddComponent<InventoryObjectBase>();
		// items holds only the template here. Place later reads entries up to index 13, so the
		// list script is expected to fill items from this template once the editor runs.
		list.items = new System.Collections.Generic.List<Image> { list.gob };
		list.inventoryScript = inventory;
		list._scrollBar = Go("Scroll").AddComponent<Scrollbar>();
		list.ListObject = Go("ListObject");
		list.ListButton = Go("ListButton");
		list.ListButton2 = Go("ListButton2");
		list.ObjectHintText = Go("Hint");
		listGo.SetActive(true);
		var typeList = Go("InventoryObjTypeList").AddComponent<InventoryObjTypeList>();
		typeList.gob = Go("SubObj", Go("SubContent")).AddComponent<Image>();
		typeList.items = new System.Collections.Generic.List<Image> { typeList.gob };
		// This is the sub-type button that Place presses after choosing a list entry.
		subType = typeList.gob.gameObject.AddComponent<InventoryObject>();
		subType.inventoryListRef = list;

		controller = Go("LevelEditorController").AddComponent<LevelEditorController>();
		controller.lvlCompleteScriptRef = Go("LevelComplete").AddComponent<LevelComplte_BikeMaster>();
		// The level complete screen starts hidden. The test ride expects it shown after the
		// finish.
		controller.lvlCompleteScriptRef.gameObject.SetActive(false);
		publishPop = Go("PublishCtrl").AddComponent<publishPop_BM>();
		publishPop.publishPop = Go("PublishPop");
		// The popup starts hidden, and the publish tests wait for it to turn active.
		publishPop.publishPop.SetActive(false);
		publishPop.codeText = Go("Code").AddComponent<Text>();
		controller.publishScriptRef = publishPop;
		snap = Go("Snap").AddComponent<SnapSwitch>();
		snap.snapBtn = Go("SnapBtn");
		snap.btn = snap.snapBtn.AddComponent<Button>();
		snap.snapBtn.AddComponent<Image>();
		// There are two skins because switching snap on from off, as the constructor leaves it, is
		// expected to show skin 1.
		snap.snapBtnSkin = new[] { Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero), Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero) };
		var finish = Go("LevelFinish");
		finish.transform.position = new Vector3(90, 0, 0);
		// The finish stands at x 90. isEditor marks it as the editor's finish, which the test ride
		// triggers.
		finish.AddComponent<LevelFinishTrigger>().isEditor = true;
	}

	/// <summary>
	/// Four seconds covers the scene's opening glide before any piece is placed. The glide test
	/// sees it over at 1.5 + 2.5 = 4 seconds.
	/// </summary>
	void OpenEditor()
	{
		Host.LoadScene("LevelEditor");
		Host.Run(4f);
	}

	/// <summary>
	/// Gives the pixel position of an object's centre as the editor camera sees it. The conversion
	/// to Vector2 drops the depth.
	/// </summary>
	Vector2 Screen(GameObject g) { return cam.WorldToScreenPoint(g.transform.position); }

	// The player picks the list entry and its sub type, then taps the play area where the piece goes.
	GameObject Place(int entry, Vector2 at)
	{
		list.items[entry].GetComponent<InventoryObjectBase>().selectObjectName();
		subType.selectObject();
		Host.Click(at);
		// Whatever RTController holds as selected after 0.2 seconds is taken to be the new piece.
		Host.Run(0.2f);
		return RTController.selectedObject;
	}

	void Drag(Vector2 from, Vector2 to)
	{
		// The drag is one pressed frame at from, three held frames at to, then one released frame
		// at to.
		Host.SetMouse(from, true);
		Host.Frame();
		Host.SetMouse(to, true);
		Host.Frame(3);
		Host.SetMouse(to, false);
		Host.Frame();
	}

	static void WaitFor(Func<bool> done)
	{
		// Polls up to 400 times, sleeping 5 ms and running a frame each time, which is at least
		// two seconds of real time for WWW tasks running on other threads. If done never turns
		// true, the final assert fails the test.
		for (int i = 0; i < 400 && !done(); i++)
		{
			Thread.Sleep(5);
			Host.Frame();
		}
		Assert.True(done());
	}

	[Fact]
	public void PiecesArePlacedMovedRotatedDeletedAndTestRiddenToTheFinish()
	{
		OpenEditor();
		var piece = Place(0, new Vector2(400, 300));
		Assert.Equal("Long1", piece.name);
		Assert.Equal(0f, piece.transform.position.z);
		Assert.Contains(piece, MainView.allobjs);

		var before = piece.transform.position;
		var from = Screen(piece);
		Drag(from, from + new Vector2(100, 50));
		// The camera sits at z -20 facing +z, so a depth of 20 lands on the plane z 0 where the
		// piece lies. That gives the world point under the mouse at the end of the drag.
		var moved = cam.ScreenToWorldPoint(new Vector3(from.x + 100, from.y + 50, 20));
		Assert.Equal(moved.x, piece.transform.position.x, 2);
		Assert.Equal(moved.y, piece.transform.position.y, 2);
		Assert.NotEqual(before.x, piece.transform.position.x);

		var centre = Screen(GameObject.Find("RTControllers"));
		// The drag starts on the handle to the right of the centre (0 degrees) and ends 150 px
		// straight above it (90 degrees), so the selected piece should turn a quarter turn about
		// z.
		Drag(Screen(GameObject.Find("RotatingPlane")), centre + new Vector2(0, 150));
		Assert.InRange(piece.transform.eulerAngles.z, 89.5f, 90.5f);

		var second = Place(0, new Vector2(300, 500));
		Host.Frame();
		// The click lands near the right edge at 45% of the height and is expected to delete the
		// selected second piece. Unity's null test on a destroyed object then makes it false,
		// while the first piece survives.
		Host.Click(new Vector2(UnityEngine.Screen.width * 0.95f, UnityEngine.Screen.height * 0.45f));
		Assert.False(second);
		Assert.True(piece);

		MainView.mee.gotoTestScene();
		Host.Run(1f);
		Assert.True(MainView.nowinTestMode);
		Assert.False(list.ListButton.activeSelf);
		var rider = MainView.mee.originalBike;
		// Finishing is simulated by a trigger between LevelFinish and the rider's collision body.
		Host.Trigger(GameObject.Find("LevelFinish"), rider.transform.Find("BikeCollisionBody").gameObject);
		Host.Run(2f);
		Assert.True(controller.lvlCompleteScriptRef.gameObject.activeSelf);
		// Test riding leaves the level stored under prevCreated.overwriteLevelName, and it holds
		// the placed Long1.
		Assert.Contains("name='Long1'", PlayerPrefs.GetString(prevCreated.overwriteLevelName));
	}

	[Fact]
	public void WithSnapOnAPieceMovesByWholeUnits()
	{
		OpenEditor();
		var piece = Place(0, new Vector2(400, 300));
		snap.SnapOnOrOff();
		// SnapOn was reset to off in the constructor, so this single toggle turns snap on.
		Assert.Same(snap.snapBtnSkin[1], snap.btn.image.overrideSprite);
		// The press starts 9 px right of and 4 px above the piece's centre, so the grab point is
		// not the centre itself.
		var from = Screen(piece) + new Vector2(9, 4);
		Host.SetMouse(from, true);
		Host.Frame();
		Host.SetMouse(from + new Vector2(97, 61), true);
		// The first move starts the drag. Only the step made by the second move, from (97, 61) to
		// (230, 140) beyond the start, is measured.
		Host.Frame();
		var before = piece.transform.position;
		Host.SetMouse(from + new Vector2(230, 140), true);
		Host.Frame();
		var step = piece.transform.position - before;
		Assert.NotEqual(0f, step.x);
		// Both the step and the resting position must be whole units in x and y, to three
		// decimals.
		Assert.Equal(Mathf.Round(step.x), step.x, 3);
		Assert.Equal(Mathf.Round(step.y), step.y, 3);
		Assert.Equal(Mathf.Round(piece.transform.position.x), piece.transform.position.x, 3);
		Assert.Equal(Mathf.Round(piece.transform.position.y), piece.transform.position.y, 3);
	}

	[Fact]
	public void TheOpeningGlideEndsWithTheTestButtonShownEvenIfAPointWasPickedDuringIt()
	{
		Host.LoadScene("LevelEditor");
		Host.Run(1.5f);
		// gotoEndPoint is sent 1.5 seconds in, while the opening glide is still running.
		MainView.mee.gameObject.SendMessage("gotoEndPoint");
		Host.Run(2.5f);
		Assert.False(Editortarget.ispaused);
		Assert.True(MainView.mee.testSceneBtn.activeSelf);

		// Toggled twice mid-slide, the palette still comes to rest open.
		var open = list.ListObject.transform.localPosition;
		list.ShowInventoryList();
		Host.Run(0.2f);
		list.ShowInventoryList();
		Host.Run(1f);
		Assert.Equal(open, list.ListObject.transform.localPosition);
	}

	[Fact]
	public void AFinishedUserLevelSavesTheTotalItShows()
	{
		Host.LoadScene("LEVEL_USERS");
		Host.Run(1f);
		// summaryTxts is set after the scene loads, in the order score, flips, total. Index 2 is
		// the total line checked below.
		controller.summaryTxts = new[] { Go("Score").AddComponent<Text>(), Go("Flips").AddComponent<Text>(), Go("Total").AddComponent<Text>() };
		LevelEditorController.NotifyLevelComplete(Vector3.zero);
		// The expected text is built from the total stored in PlayerPrefs, with 0 when none is
		// stored.
		Assert.Equal("Total Score :   " + PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0), controller.summaryTxts[2].text);
	}

	[Fact]
	public void SavingKeepsTheLevelAsXmlUnderItsIdWithEveryPieceAndTheSky()
	{
		OpenEditor();
		// Theme 2 should be saved as skyboxnumber 2, and its number should lead the skyno
		// attribute.
		new GameObject("Themes").AddComponent<ThemesList>().SelectTheme(2);
		var a = Place(0, new Vector2(400, 300));
		// Entry 13 gives a second kind of piece, so the XML lookups by name find two separate
		// elements.
		var b = Place(13, new Vector2(700, 250));
		LevelParser.mee.saveToServer(true);

		string id = prevCreated.overwriteLevelName;
		Assert.Equal(id, PlayerPrefs.GetString("createulevels"));
		Assert.Equal(2, PlayerPrefs.GetInt(id + "skyboxnumber"));
		var xml = new XmlDocument();
		xml.LoadXml(PlayerPrefs.GetString(id));
		Assert.Equal("2_1", xml.DocumentElement.GetAttribute("skyno"));
		var els = xml.GetElementsByTagName("el");
		Assert.Equal(2, els.Count);
		foreach (var piece in new[] { a, b })
		{
			var el = (XmlElement)xml.SelectSingleNode("//el[@name='" + piece.name + "']");
			Assert.Equal(piece.transform.position.x, float.Parse(el.GetAttribute("xx")), 3);
			Assert.Equal(piece.transform.position.y, float.Parse(el.GetAttribute("yy")), 3);
		}

		// Saved again, the level keeps its id.
		Place(0, new Vector2(500, 500));
		LevelParser.mee.saveToServer(true);
		Assert.Equal(id, PlayerPrefs.GetString("createulevels"));
		// Saving again after a third piece keeps one level under the same id, holding three el
		// elements.
		Assert.Equal(3, Count(PlayerPrefs.GetString(id), "<el "));
	}

	/// <summary>
	/// Splitting on the part gives one more piece than there are matches. For example, "a&lt;el
	/// b&lt;el c" splits into 3 pieces, so the count is 2.
	/// </summary>
	static int Count(string text, string part) { return text.Split(part).Length - 1; }

	[Fact]
	public void SavingOutsideTheEditorSavesNothing()
	{
		Host.LoadScene("LEVEL_USERS");
		Host.Run(1f);
		LevelParser.mee.saveToServer(true);
		// Both a draft save and a publish are tried outside the editor. Afterwards nothing may be
		// stored, and neither the loading screen nor the popup may be left showing.
		LevelParser.mee.saveToServer(false);
		Host.Run(0.5f);
		Assert.Equal("", PlayerPrefs.GetString("createulevels"));
		Assert.False(prevCreated.lvledit);
		Assert.False(LevelParser.mee.loadingscreen.activeSelf);
		Assert.False(publishPop.publishPop.activeSelf);
	}

	[Fact]
	public void PublishedLevelShowsItsCodeAndIsFetchedBackByIt()
	{
		OpenEditor();
		var piece = Place(0, new Vector2(400, 300));
		var at = piece.transform.position;
		LevelParser.mee.saveToServer(true);
		// Publishing runs through WWW, so the popup turns active only on a later frame and WaitFor
		// polls for it.
		LevelParser.mee.saveToServer(false);
		WaitFor(() => publishPop.publishPop.activeSelf);
		string code = prevCreated.overwriteLevelName;
		Assert.Equal(code, publishPop.codeText.text);
		Assert.Equal("true", PlayerPrefs.GetString(code + "ispublished"));
		Assert.False(LevelParser.mee.loadingscreen.activeSelf);

		// The stored copy is blanked, so the level that loads has to come from getLevelDataAt's
		// fetch by code.
		PlayerPrefs.SetString(code, "");
		LevelParser.mee.getLevelDataAt(code, false);
		WaitFor(() => Application.loadedLevelName == "LEVEL_USERS");
		Host.Frame();
		var played = GameObject.Find("Long1");
		Assert.Equal(at.x, played.transform.position.x, 3);
		Assert.Equal(at.y, played.transform.position.y, 3);
		// Playing a fetched level leaves its code under "ulevelss" and its XML stored under the
		// code again.
		Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
		Assert.Contains("name='Long1'", PlayerPrefs.GetString(code));

		// Saved before any theme was picked, it still lists among the downloaded levels.
		var downloaded = Go("Downloaded").AddComponent<SliderControlHorizontal>();
		downloaded._scroller = Go("Scroll").AddComponent<Scrollbar>();
		downloaded.sliderpage = Go("Page");
		downloaded.aa = new[] { Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero) };
		var row = Host.Prefab("Row");
		row.AddComponent<prevDonloaded>().myLvlGui = Go("Icon", row).AddComponent<Image>();
		downloaded.refObj = row;
		// The list is built from the single template row. The row it makes must carry the
		// published code.
		downloaded.setDownloadedItems();
		Assert.Equal(code, downloaded.sliderpage.GetComponentInChildren<prevDonloaded>().levelName);
	}

	[Fact]
	public void CreatedLevelsAreListedAsRowsAndOneIsPlayed()
	{
		// The draft is saved before any theme is picked; the published level has a sky.
		OpenEditor();
		Place(13, new Vector2(400, 300));
		LevelParser.mee.saveToServer(true);
		string draft = prevCreated.overwriteLevelName;
		// prevCreated.lvledit is reset as in the constructor, so the second editor session makes a
		// new level under a new id instead of editing the draft.
		prevCreated.lvledit = false;
		OpenEditor();
		new GameObject("Themes").AddComponent<ThemesList>().SelectTheme(2);
		var at = Place(0, new Vector2(600, 300)).transform.position;
		LevelParser.mee.saveToServer(true);
		LevelParser.mee.saveToServer(false);
		WaitFor(() => publishPop.publishPop.activeSelf);
		string published = prevCreated.overwriteLevelName;

		Host.LoadScene("2StuntmasterMenu");
		// A fresh skybox is set here, so the last assert shows that playing the level replaced it
		// with skybox[2].
		RenderSettings.skybox = new Material();
		var page = new GameObject("UserLevels").AddComponent<UserLevels_BM>();
		page.userLevelsPop = Go("UserLevelsPop");
		page.createPop1 = Go("CreatePop");
		page.createPop1.SetActive(false);
		var slider = Go("Slider").AddComponent<SlidercreatelvlControlHorizontal>();
		slider._scroller = Go("Scroll").AddComponent<Scrollbar>();
		slider.sliderpager = Go("Pager");
		var sky = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
		slider.aa = new[] { sky, sky, sky };
		var row = Host.Prefab("Row");
		var rowScript = row.AddComponent<prevCreated>();
		rowScript.editlvl = Go("Edit", row);
		rowScript.playBtn = Go("Play", row);
		rowScript.published = Go("Published", row);
		rowScript.sharebtn = Go("Share", row);
		rowScript.createlvlGui = Go("Icon", row).AddComponent<Image>();
		rowScript.totalPlays = Go("Plays", row).AddComponent<Text>();
		rowScript.createdlvlcode = Go("LvlCode", row).AddComponent<Text>();
		slider.refObj = row;
		Host.Frame();

		page.OpenCreatedLvlPop();
		Host.Frame();
		Assert.True(page.createPop1.activeSelf);
		var rows = slider.sliderpager.transform.GetComponentsInChildren<prevCreated>();
		// Rows follow the order of saving, so the draft comes first. The draft offers only
		// editing, and the published level offers only play and shows its code.
		Assert.Equal(new[] { draft, published }, Array.ConvertAll(rows, r => r.levelName));
		Assert.Equal(published, rows[1].createdlvlcode.text);
		Assert.True(rows[0].editlvl.activeSelf);
		Assert.False(rows[0].playBtn.activeSelf);
		Assert.True(rows[1].playBtn.activeSelf);
		Assert.False(rows[1].editlvl.activeSelf);

		rows[1].PlayLevel();
		Host.Run(1f);
		Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
		Assert.Equal(at, GameObject.Find("Long1").transform.position);
		// Ramp2 is the only other registered piece, so its absence shows the draft's content was
		// not loaded with the published level.
		Assert.Null(GameObject.Find("Ramp2"));
		Assert.Same(LevelParser.mee.skybox[2], RenderSettings.skybox);
	}

	[Fact]
	public void TheOnlineBoardListsThePublishedLevelsAndARowPlaysOne()
	{
		var codes = new string[2];
		var at = new Vector3[2];
		for (int i = 0; i < 2; i++)
		{
			// Each pass stores a different user name, so the board's rows can be told apart by
			// creator.
			PlayerPrefs.SetString(PlayerPrefManager.Last_UserName, i == 0 ? "Ann" : "Bob");
			OpenEditor();
			at[i] = Place(0, new Vector2(400 + 200 * i, 300)).transform.position;
			LevelParser.mee.saveToServer(false);
			WaitFor(() => publishPop.publishPop.activeSelf);
			codes[i] = publishPop.codeText.text;
		}

		Host.LoadScene("2StuntmasterMenu");
		var board = Go("Board");
		// The board is wired while inactive and switched on only when all its references are set,
		// which starts the fetch.
		board.SetActive(false);
		var slider = board.AddComponent<SliderControlVertical>();
		slider.loadingAnim = Go("LoadingAnim");
		slider.dataErrorText = Go("DataError").AddComponent<Text>();
		slider.levelsCode = new System.Collections.Generic.List<string>();
		slider.CreatedPlayerName = new System.Collections.Generic.List<string>();
		slider.totalPlayes = new System.Collections.Generic.List<string>();
		slider.refObj = Go("TopRow", Go("TopList", Go("TopPage")));
		slider.levelobj_parent = Go("LevelList", Go("LevelPage"));
		slider.levelObj = Go("LevelRow", slider.levelobj_parent);
		var template = slider.levelObj.AddComponent<UserLevel_BM>();
		template.Name = Go("Name", slider.levelObj).AddComponent<Text>();
		template.Code = Go("Code", slider.levelObj).AddComponent<Text>();
		template.totalPlays = Go("Plays", slider.levelObj).AddComponent<Text>();
		template.tick = Go("Tick", slider.levelObj);
		// The template row is hidden. The board fills levelobj_parent with copies of it, and
		// WaitFor waits for two of them.
		slider.levelObj.SetActive(false);
		board.SetActive(true);
		WaitFor(() => slider.levelobj_parent.transform.GetComponentsInChildren<UserLevel_BM>().Length == 2);
		var rows = slider.levelobj_parent.transform.GetComponentsInChildren<UserLevel_BM>();
		// Rows are listed in publishing order, with Ann's level first.
		Assert.Equal(codes, Array.ConvertAll(rows, r => r.Code.text));
		Assert.Equal(new[] { "Ann", "Bob" }, Array.ConvertAll(rows, r => r.Name.text));
		Assert.False(slider.loadingAnim.activeSelf);

		rows[1].LoadThisLevel();
		WaitFor(() => Application.loadedLevelName == "LEVEL_USERS");
		Host.Frame();
		// Row 1 is Bob's level, so its Long1 must stand where the second pass placed it.
		Assert.Equal(at[1], GameObject.Find("Long1").transform.position);
	}
}
