using UnityEngine;

/// <summary>
/// The old menu's panels. Each Up slides a panel to its place (local y 0) and each Down slides it
/// below the screen (y -1.5). The flags tell the button scripts which panel takes clicks.
/// </summary>
public class Menu_Vallavex : MonoBehaviour {
	public static Menu_Vallavex mee;
	public static string coinsformenu;
	public static bool InMenuActive, InOptionsActive, canPlayChallenge;
	public GameObject Menupanel, Optionspanel, Levelselectionpanel, Upgradepanel, Settingspanel, Userlvlpanel, Dailychallangepanel;

	void Awake () {
		mee = this;
	}

	void Start () {
		InMenuActive = true;
		InOptionsActive = false;
		coinsformenu = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
	}

	// A daily challenge can be played while LevelParser's countdown since the last one is not running.
	void Update () {
		canPlayChallenge = !LevelParser.startime;
	}

	static void Slide (GameObject panel, float y) {
		iTween.MoveTo(panel, iTween.Hash("y", y, "time", 0.5f, "delay", 0, "easeType", "easeOutExpo", "islocal", true));
	}

	public static void MenuUp () { InMenuActive = true; Slide(mee.Menupanel, 0); }
	public static void MenuDown () { InMenuActive = false; Slide(mee.Menupanel, -1.5f); }
	public static void OptionsUp () { Slide(mee.Optionspanel, 0); }
	public static void OptionsDown () { InOptionsActive = false; Slide(mee.Optionspanel, -1.5f); }
	public static void levelSelectionUp () { Slide(mee.Levelselectionpanel, 0); }
	public static void levelSelectionDown () { Slide(mee.Levelselectionpanel, -1.5f); }
	public static void upgradePageUp () { Slide(mee.Upgradepanel, 0); }
	public static void upgradePageDown () { Slide(mee.Upgradepanel, -1.5f); }
	public static void settingsPageUp () { Slide(mee.Settingspanel, 0); }
	public static void userlvlUp () { Slide(mee.Userlvlpanel, 0); }
	public void DailychallangeUp () { Slide(Dailychallangepanel, 0); }
	public static void DailychallangeDown () { Slide(mee.Dailychallangepanel, -1.5f); }
}
