/*
 * Checks that the splash loads the Menu scene once four seconds pass and that clearing the static
 * runWithOutStop flag holds it; the flag is restored afterwards.
 */
using UnityEngine;
using Xunit;

public class SplashTests : GameTest
{
	void LaySplash()
	{
		new GameObject("Title").AddComponent<GUITexture>();
		var splash = new GameObject("Splash");
		splash.AddComponent<AudioSource>();
		splash.AddComponent<Premenu>();
		Premenu.runWithOutStop = true;
	}

	[Fact]
	public void SplashLoadsMenuAfterFourSecondsUnlessHeld()
	{
		LaySplash();
		Host.Run(3.9f);
		Assert.NotEqual("Menu", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);

		Host.Reset();
		LaySplash();
		Premenu.runWithOutStop = false;
		Host.Run(5f);
		Assert.NotEqual("Menu", Application.loadedLevelName);
		Premenu.runWithOutStop = true;
	}
}
