using UnityEngine;
using Xunit;
using static OldScreens;

public class OldResultTests : GameTest
{
	// The level's complete setup, inactive until the finish shows it, with the result screen T on it.
	static GameObject LayResult<T>() where T : MonoBehaviour, new()
	{
		var setup = new GameObject("NewlevelCompletesetup");
		setup.SetActive(false);
		setup.AddComponent<AudioSource>();
		string[] buttons = { "Bg", "Box", "Moregames", "Fb", "Replay", "Coins", "Footerup", "Home", "Title", "Next", "Createnew", "LevelscoreGui" };
		for (int i = 0; i < buttons.Length; i++) Tex(buttons[i], 0.07f * (i + 1), -0.5f, setup.transform);
		foreach (var t in new[] { "Scorelevel", "Totallevelscore", "Timebonus", "Flipsscore", "Cash" }) Text(t);
		setup.AddComponent<T>();
		return setup;
	}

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

		Host.Reset();
		Finish(3, -75);
		LayResult<Gamewin>().SetActive(true);
		Host.Frame();
		Assert.Equal("3030", GameObject.Find("Totallevelscore").GetComponent<GUIText>().text);
		Assert.Equal(100 + 1515, PlayerPrefs.GetInt("Cash"));
		NoExceptions();
	}

	[Fact]
	public void AfterACompletedLevelTheNextLevelCanStillCrash()
	{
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
