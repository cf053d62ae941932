/*
 * Checks left clicks against named GUITexture buttons, but only while Menu_Vallavex reports its
 * options panel as active.
 */
using UnityEngine;

public class SettingsBtns : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicksdown(Input.mousePosition);
		}
	}
	
	void BtnClicksdown(Vector2 position)
	{
		if(Menu_Vallavex.InOptionsActive)
		{
            if (GameObject.Find("SetOptionBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
            {
                // Raises the menu and lowers the options; the settings button below lowers the
                // options and raises the settings page.
                Menu_Vallavex.MenuUp();
                Menu_Vallavex.OptionsDown();

            }

		// The checks are independent, so one click inside two overlapping rectangles runs both
		// branches.
		if(GameObject.Find("SettingsBtn").GetComponent<GUITexture>().GetScreenRect ().Contains(position))
		{
			print("this  is settings button");
            Menu_Vallavex.OptionsDown();
			Menu_Vallavex.settingsPageUp ();
			
		}
		
		if(GameObject.Find("AchivmentBtn").GetComponent<GUITexture>().GetScreenRect ().Contains(position))
		{
			
		}
		
		if(GameObject.Find("LeaderboardBtn").GetComponent<GUITexture>().GetScreenRect ().Contains(position))
		{
			
		}
	}
	}
}
