/*
 * Builds the upgrade page with its five item strips and choose tabs, steps the bike strip with
 * next and previous, then presses Play and follows the Loading scene into the level. Only the bike
 * arrows and Play are placed on screen. The other buttons are put out of the way, because the page
 * only looks them up.
 */
using UnityEngine;
using Xunit;
using static OldScreens;

public class OldUpgradePageTests : GameTest
{
	[Fact]
	public void StripsPageWithinThreeAndPlayLoadsTheChosenLevel()
	{
		var panels = new GameObject("Menu_Vallavex").AddComponent<Menu_Vallavex>();
		panels.Levelselectionpanel = new GameObject("Levelselection");
		panels.Upgradepanel = new GameObject("Upgradepage");
		var page = new GameObject("UpgradePage").AddComponent<UpgradePageNew>();
		page.allBikesIn = new GameObject("allBikesIn");
		page.allHelmatsIn = new GameObject("allHelmatsIn");
		page.allJacketsIn = new GameObject("allJacketsIn");
		page.allpantsIn = new GameObject("allpantsIn");
		page.allPacksIn = new GameObject("allPacksIn");
		page.BikesAndBtns = new GameObject("BikesAndBtns");
		page.HelmatsAndBtns = new GameObject("HelmatsAndBtns");
		page.JacketsAndBtns = new GameObject("JacketsAndBtns");
		page.PantsAndBtns = new GameObject("PantsAndBtns");
		page.PacksAndBtns = new GameObject("PacksAndBtns");
		page.chooseBike = Tex("chooseBike", 0.1f, 0.9f);
		page.ChooseHelmat = Tex("chooseHelmat", 0.2f, 0.9f);
		page.chooseJacket = Tex("chooseJacket", 0.3f, 0.9f);
		page.choosePants = Tex("choosePants", 0.4f, 0.9f);
		page.choosePacks = Tex("choosePacks", 0.5f, 0.9f);
		Tex("nextUpgradeBike", 0.9f, 0.5f);
		Tex("prevUpgradeBike", 0.1f, 0.5f);
		Tex("upgradePlay", 0.9f, 0.1f);
		// These buttons are only looked up by the page, so they are put at viewport (-5, -5),
		// where no click lands.
		Away("backUpgradePage", "nextUpgradeHelmat", "prevUpgradeHelmat", "nextUpgradeJacket", "prevUpgradeJacket",
			"nextUpgradePant", "prevUpgradePant", "nextUpgradePacks", "prevUpgradePacks", "Bikedetails", "Buy");
		Text("Cost");
		for (int i = 1; i < 14; i++) Away("Level" + i);
		// Level 3 is the chosen level, and Play is expected to name LEVEL1 and set levelToLoad to
		// 2.
		Menu.Levelnumber = 3;
		Host.Frame();

		// Each next press gets 0.9 seconds to slide. Three presses leave the strip on page 3 at x
		// -0.613.
		for (int i = 0; i < 3; i++) { Click("nextUpgradeBike"); Host.Run(0.9f); }
		Assert.Equal(3, page.movingBikes);
		Assert.Equal(-0.613f, page.allBikesIn.transform.localPosition.x, 3);
		// One prev press brings it to page 2 at x 0.39, so a page is about 0.39 - (-0.613) = 1.003
		// wide.
		Click("prevUpgradeBike");
		Host.Run(0.9f);
		Assert.Equal(2, page.movingBikes);
		Assert.Equal(0.39f, page.allBikesIn.transform.localPosition.x, 3);

		// The Loading scene's loader goes on to the level that Play named.
		Host.OnScene("Loading", () => LayLoading());
		// Play loads Loading first. The layout registered for Loading then carries on to the named
		// level within 0.6 seconds.
		Click("upgradePlay");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LEVEL1", loading.levelname);
		Assert.Equal(2, LevelsManager.levelToLoad);
		Host.Run(0.6f);
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		NoExceptions();
	}
}
