/*
 * Covers two old menus: the GUITexture Menu scene with its shop, and the Menu_Vallavex sliding
 * panels. Each fact builds its layout with the OldScreens helpers, clicks buttons by name, and
 * checks PlayerPrefs, GUIText and panel positions afterwards.
 */
using UnityEngine;
using Xunit;
using static OldScreens;

public class OldMenuTests : GameTest
{
	// The Menu scene: the old menu with its level and accessory buttons, the Buy button and the rider preview.
	static void LayMenu()
	{
		var menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		Text("Cost");
		Text("Earnedcash");
		Tex("Buy", 0.5f, 0.1f);
		// Level1 to Level13 run along y 0.9, spaced 0.05 apart.
		for (int i = 1; i < 14; i++) Tex("Level" + i, 0.05f * i, 0.9f);
		string[] rows = { "Bike", "Helmet", "Jacket", "Pack", "Paint" };
		// Five rows of items, numbered 1 to 9 from x 0.08, with each row 0.1 higher than the last.
		for (int r = 0; r < rows.Length; r++)
			for (int i = 1; i < 10; i++) Tex(rows[r] + i, 0.08f * i, 0.3f + 0.1f * r);
		Away("Bikedetails", "upgradePlay");
		new GameObject("Bikeparticlepos");
		new GameObject("BikeBody");
		// The HelixHealing prefab is registered so the menu can find it by that name.
		Host.Register("HelixHealing", Host.Prefab("HelixHealing"));
		var rider = new GameObject("Helmetobj");
		rider.AddComponent<Renderer>();
		var skins = rider.AddComponent<Helmetchange>();
		skins.Jersey = new GameObject("Jersey");
		skins.Jersey.AddComponent<Renderer>();
		skins.Paint = new GameObject("Paint");
		skins.Paint.AddComponent<Renderer>();
		// Menu is added after the rest of the layout, and a frame is run so it starts with every
		// object present.
		menu.AddComponent<Menu>();
		Host.Frame();
	}

	[Fact]
	public void BuyingAHelmetNeedsTheCash()
	{
		// 600 cash against a helmet costing 1000 shows NO CASH and leaves the cash unchanged.
		PlayerPrefs.SetInt("Cash", 600);
		LayMenu();
		Click("Helmet5");
		Assert.Equal("1000", GameObject.Find("Cost").GetComponent<GUIText>().text);
		Click("Buy");
		Assert.Equal("NO CASH", GameObject.Find("Cost").GetComponent<GUIText>().text);
		Assert.Equal(600, PlayerPrefs.GetInt("Cash"));

		// With 1500, Buy leaves 1500 - 1000 = 500, both in the Cash pref and on Earnedcash.
		PlayerPrefs.SetInt("Cash", 1500);
		Click("Buy");
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("500", GameObject.Find("Earnedcash").GetComponent<GUIText>().text);
		// Helmet 5 is marked at index 4 of the unlock string, one character per helmet counted
		// from zero.
		Assert.Equal('1', PlayerPrefs.GetString(gameEnum.Helmetsunlocked)[4]);
		Assert.Equal(5, Menu.counthelmet);
		Assert.Equal("Helmets/Helmet5", GameObject.Find("Helmetobj").GetComponent<Renderer>().material.mainTexture.name);
		// A second Buy of the helmet already owned charges nothing.
		Click("Buy");
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		NoExceptions();
	}
}

public class OldMenuPanelTests : GameTest
{
	/// <summary>
	/// Places the buttons in a row at y 0.5 from x 0.2, 0.15 apart, then moves the panel to height
	/// y. The buttons are its children, so they move with it.
	/// </summary>
	static GameObject Panel(string name, float y, params string[] buttons)
	{
		var panel = new GameObject(name);
		for (int i = 0; i < buttons.Length; i++) Tex(buttons[i], 0.2f + 0.15f * i, 0.5f, panel.transform);
		panel.transform.position = new Vector3(0, y, 0);
		return panel;
	}

	[Fact]
	public void OptionsThenSettingsSlideThePanels()
	{
		var panels = new GameObject("Menu_Vallavex").AddComponent<Menu_Vallavex>();
		// Menupanel starts at 0 and the others at -1.5. Each click is expected to swap which panel
		// sits at 0.
		panels.Menupanel = Panel("Menupanel", 0, "OptionBtn", "PlaylvlBtn", "UserlvlBtn", "DialyChallengeBtn");
		panels.Optionspanel = Panel("Optionspanel", -1.5f, "SetOptionBtn", "SettingsBtn", "AchivmentBtn", "LeaderboardBtn");
		panels.Dailychallangepanel = Panel("Dailychallangepanel", -1.5f, "dailypopupclose", "DialychallengePlaylvlBtn");
		panels.Settingspanel = Panel("Settingspanel", -1.5f);
		panels.gameObject.AddComponent<MenuBtns>();
		panels.gameObject.AddComponent<SettingsBtns>();
		Host.Frame();

		Click("OptionBtn");
		Host.Run(0.6f);
		Assert.Equal(-1.5f, panels.Menupanel.transform.position.y, 3);
		Assert.Equal(0f, panels.Optionspanel.transform.position.y, 3);
		Assert.False(Menu_Vallavex.InMenuActive);

		Click("SettingsBtn");
		Host.Run(0.6f);
		Assert.Equal(-1.5f, panels.Optionspanel.transform.position.y, 3);
		Assert.Equal(0f, panels.Settingspanel.transform.position.y, 3);
		Assert.False(Menu_Vallavex.InOptionsActive);
		NoExceptions();
	}
}
