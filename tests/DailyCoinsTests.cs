using System;
using UnityEngine;
using Xunit;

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
