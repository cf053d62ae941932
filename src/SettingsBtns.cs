using UnityEngine;

/// <summary>
/// Options menu buttons, hit-tested by name on each click, only while the options menu is active.
/// </summary>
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
            // Each button's rect is checked on its own, so overlapping buttons can all react to a
            // single click.
            Rect btn5Rect = GameObject.Find("SetOptionBtn").GetComponent<GUITexture>().GetScreenRect();
            if (btn5Rect.Contains(position))
            {
                Menu_Vallavex.MenuUp();
                Menu_Vallavex.OptionsDown();

            }

			Rect btn1Rect = GameObject.Find("SettingsBtn").GetComponent<GUITexture>().GetScreenRect ();
		if(btn1Rect.Contains(position))
		{
			print("this  is settings button");
            // Options closes before the settings page opens.
            Menu_Vallavex.OptionsDown();
			Menu_Vallavex.settingsPageUp ();
			
		}
		
		Rect btn2Rect = GameObject.Find("AchivmentBtn").GetComponent<GUITexture>().GetScreenRect ();
		if(btn2Rect.Contains(position))
		{
			
		}
		
		Rect btn3Rect = GameObject.Find("LeaderboardBtn").GetComponent<GUITexture>().GetScreenRect ();
		if(btn3Rect.Contains(position))
		{
			
		}
	}
	}
}
