/*
 * Checks the result screens shown at a level's end. Each fact sets the statics a finish leaves
 * through Finish, builds the inactive setup with LayResult, activates it, and reads the GUIText
 * totals and the Cash pref. Score, flips and time bonus make the total, half of that total is
 * added to the 100 starting cash, and user levels pay a time bonus against a band chosen by
 * Menu.lvldistance.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using static OldScreens;

public class OldResultTests : GameTest
{
	// The level's complete setup, inactive until the finish shows it, with the result screen T on it.
	static GameObject LayResult<T>(string name = "NewlevelCompletesetup") where T : MonoBehaviour, new()
	{
		// The setup stays inactive while its buttons and script T are added. The script starts
		// only when the caller activates it.
		var setup = new GameObject(name);
		setup.SetActive(false);
		setup.AddComponent<AudioSource>();
		string[] buttons = { "Bg", "Box", "Moregames", "Fb", "Replay", "Coins", "Footerup", "Home", "Title", "Next", "Createnew", "LevelscoreGui", "Terms", "Share", "Selectbutton", "DailyChallenge", "Congrats" };
		// The buttons sit in a row at viewport y -0.5, spaced 0.07 apart.
		for (int i = 0; i < buttons.Length; i++) Tex(buttons[i], 0.07f * (i + 1), -0.5f, setup.transform);
		foreach (var t in new[] { "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore", "Cash" }) Text(t);
		setup.AddComponent<T>();
		return setup;
	}

	/// <summary>
	/// Sets what a finish leaves behind: 100 starting cash, score 2000, target time 60, the elapsed
	/// seconds as a negative number, and the flip count.
	/// </summary>
	static void Finish(int flips, int restSeconds)
	{
		PlayerPrefs.SetInt("Cash", 100);
		Leveltarget.Scoretoassign = 2000;
		Leveltarget.Timetoassign = 60;
		Leveltarget.roundedRestSeconds = restSeconds;
		Motorcycle_Controller.score = flips;
	}

	[Fact]
	public void ResultScreensBankHalfOfScoreFlipsAndTimeBonus()
	{
		// 5 flips in 45 seconds are expected to total 5050, and half of that, 2525, is added to
		// the 100 cash.
		Finish(5, -45);
		Motorcycle_Controller.crash = false;
		Motorcycle_Controller.isControllable = true;
		var body = new GameObject("body").AddComponent<BodyTriggerCs>();
		var finish = new GameObject("Finish") { tag = "Finish" }.AddComponent<BoxCollider>();
		Host.Frame();
		Host.Trigger(body.gameObject, finish.gameObject);
		Assert.True(BodyTriggerCs.finish);
		Assert.False(Motorcycle_Controller.isControllable);
		Assert.False(Motorcycle_Controller.crash);
		Motorcycle_Controller.isControllable = true;
		LayResult<NormalLevelcomplete>().SetActive(true);
		Host.Frame();
		Assert.Equal("5050", GameObject.Find("Totallevelscore").GetComponent<GUIText>().text);
		Assert.Equal(100 + 2525, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("2625", GameObject.Find("Cash").GetComponent<GUIText>().text);
		Host.Run(3.1f);
		Click("Next");
		Assert.True(Menu.islevelcomplete);
		Assert.Equal("Menu", Application.loadedLevelName);

		// The Gamewin screen with 3 flips in 75 seconds is expected to total 3030 and to bank half
		// of it, 1515.
		Host.Reset();
		Finish(3, -75);
		LayResult<Gamewin>().SetActive(true);
		Host.Frame();
		Assert.Equal("3030", GameObject.Find("Totallevelscore").GetComponent<GUIText>().text);
		Assert.Equal(100 + 1515, PlayerPrefs.GetInt("Cash"));
		NoExceptions();

		// A user level's whole time is held against its band: 0:55 is within distance 2's 2:50, 2:55 within distance 3's 4:54.
		foreach (var (distance, rest) in new[] { (2, -55), (3, -175) })
		{
			Host.Reset();
			Finish(0, rest);
			Menu.lvldistance = distance;
			LayResult<Level_User>().SetActive(true);
			Host.Frame();
			// Both times fall inside their bands and earn the same 3000 bonus.
			Assert.Equal("3000", GameObject.Find("Timebonus").GetComponent<GUIText>().text);
		}
	}

	[Fact]
	public void EditorResultKeepsTheBestWholeTimeAndReplaysInTestMode()
	{
		// 130 seconds, 2:10, is the first finish at distance 3.
		Finish(0, -130);
		Menu.lvldistance = 3;
		foreach (var n in new[] { "publishsuccses", "conformationPage", "Confirmpopup", "Levelcompletesetup", "Playarecontrols" }) new GameObject(n);
		Text("lvlcode");
		new GameObject("Camera").AddComponent<Camera>();
		var cam = new GameObject("Completecamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<Loopmove>();
		var screen = LayResult<Levelcomplete>("Levelcompleteobj");
		screen.SetActive(true);
		Host.Frame();
		// The level is tested again and finished in 1:55 after 2:10: the best is 1:55 and earns distance 3's bonus.
		Object.Destroy(screen.GetComponent<Levelcomplete>());
		Host.Frame();
		// Destroying and re-adding the script runs its start-up again with the new time of 115
		// seconds.
		Leveltarget.roundedRestSeconds = -115;
		screen.AddComponent<Levelcomplete>();
		Host.Frame();
		Assert.Equal("3000", GameObject.Find("Timebonus").GetComponent<GUIText>().text);
		// Reads Levelcomplete's non-public static fields by reflection. Being static, they keep
		// the best time while the script is destroyed and added again.
		object Best(string f) => typeof(Levelcomplete).GetField(f, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		// 115 seconds is 1:55, shorter than the 130 seconds (2:10) of the first finish, so it
		// becomes the best.
		Assert.Equal("1 : 55", Best("Finalminutes") + " : " + Best("Finalseconds"));
		MainView.nowinTestMode = true;
		// In test mode, Replay keeps test mode on and removes the Levelcomplete script.
		Click("Replay");
		Assert.True(MainView.nowinTestMode);
		Assert.Null(screen.GetComponent<Levelcomplete>());
		NoExceptions();
	}

	[Fact]
	public void AfterACompletedLevelTheNextLevelCanStillCrash()
	{
		// Reaching LevelComplete_End in LEVEL1 must not leave a state that stops the rock from
		// crashing the bike in LEVEL2.
		Motorcycle_Controller.crash = false;
		Host.LoadScene("LEVEL1");
		var body = new GameObject("body").AddComponent<BodyTriggerCs>();
		Host.Frame();
		Host.Trigger(body.gameObject, new GameObject("LevelComplete_End").AddComponent<BoxCollider>().gameObject);
		Host.LoadScene("LEVEL2");
		body = new GameObject("body").AddComponent<BodyTriggerCs>();
		Host.Frame();
		Host.Trigger(body.gameObject, new GameObject("Rock").AddComponent<BoxCollider>().gameObject);
		Assert.True(Motorcycle_Controller.crash);
	}
}
