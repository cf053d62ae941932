/*
 * Tests for the daily coin reward and the daily challenge. The first moves the time stored under
 * "RCcoins" back to take RCCoins through a first claim, a second claim the same day, the next day,
 * and a day after the eighth. The second finishes a daily-mode level and checks the countdown and
 * that the menu then locks the next challenge.
 */
using System;
using UnityEngine;
using Xunit;
using static OldScreens;

public class DailyCoinsTests : GameTest
{
	[Fact]
	public void DailyCoinsPayOnceADayUpToTheEighthDay()
	{
		Assert.Equal(1000, RCCoins.AddDailyCoins());
		Assert.Equal(1, RCCoins.GetCurrentDay());
		PlayerPrefs.SetString("RCcoins", DateTime.Now.AddHours(-5).ToString());
		Assert.Equal(0, RCCoins.AddDailyCoins());
		PlayerPrefs.SetString("RCcoins", DateTime.Now.AddDays(-1).ToString());
		Assert.Equal(2000, RCCoins.CheckDailyCoins());
		Assert.Equal(2000, RCCoins.AddDailyCoins());
		Assert.Equal(2, RCCoins.GetCurrentDay());
		PlayerPrefs.SetInt("BikeDay", 8);
		PlayerPrefs.SetString("RCcoins", DateTime.Now.AddDays(-1).ToString());
		Assert.Equal(0, RCCoins.AddDailyCoins());
	}
}

public class DailyCountdownTests : GameTest
{
	[Fact]
	public void ACompletedDailyChallengeStartsTheCountdownAndLocksTheNext()
	{
		WWW.ServerOverride = "http://127.0.0.1:9";
		Host.LoadScene("LEVEL_USERS");
		var parser = new GameObject("LevelParser");
		new GameObject("CountDowntimer").AddComponent<GUIText>().transform.SetParent(parser.transform);
		// The parser is filled in while inactive and only then switched on, so LevelParser starts
		// with loadingscreen already set.
		parser.SetActive(false);
		parser.AddComponent<LevelParser>().loadingscreen = new GameObject("Loadingscreen");
		parser.SetActive(true);
		Menu.Isdialymode = true;
		var body = new GameObject("body").AddComponent<BodyTriggerCs>();
		var end = new GameObject("LevelComplete_End").AddComponent<BoxCollider>();
		Host.Frame();
		Assert.False(LevelParser.startime);

		Host.Trigger(body.gameObject, end.gameObject);
		Host.Run(3.1f);
		Assert.Equal("Userlevelcomplete", Application.loadedLevelName);
		Host.Run(2);
		Assert.Equal("23:59:57", LevelParser.displaytimer.text);

		Host.LoadScene("Menu");
		new GameObject("Menu_Vallavex").AddComponent<Menu_Vallavex>();
		Host.Frame();
		Assert.False(Menu_Vallavex.canPlayChallenge);
		// Isdialymode is static, so it is switched back off for the tests that follow.
		Menu.Isdialymode = false;
		NoExceptions();
	}
}
