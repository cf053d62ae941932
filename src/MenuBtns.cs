using UnityEngine;

public class MenuBtns : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
        if(Menu.Isdialymode)
        { 
        } 
		
	}
	
	// Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
			BtnClicks(Input.mousePosition);
        }
    }

	/// <summary>
	/// Menu buttons respond only while Menu_Vallavex.InMenuActive is true. The daily close and play
	/// buttons are checked on every click, whether or not that flag is set.
	/// </summary>
	void BtnClicks(Vector2 position)
	{
		if (Menu_Vallavex.InMenuActive) {
			if(GameObject.Find("OptionBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				Menu_Vallavex.InOptionsActive=true;
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.OptionsUp();
			}

			if(GameObject.Find("PlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.levelSelectionUp();
			}

			if(GameObject.Find("UserlvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				Menu_Vallavex.userlvlUp();
				Menu_Vallavex.MenuDown();
			}


			if(GameObject.Find("DialyChallengeBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				// If a challenge isn't available, the menu stays open and only a message is
				// printed.
				if(Menu_Vallavex.canPlayChallenge)
				{
					Menu_Vallavex.mee.DailychallangeUp();
					Menu_Vallavex.MenuDown();
				}
				else{
					print("can't play Challange");
				}
			}

		}

		if(GameObject.Find("dailypopupclose").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			Menu_Vallavex.DailychallangeDown();
			Menu_Vallavex.MenuUp();
					
		}
		if(GameObject.Find("DialychallengePlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{
			print(" daily mode 1??");
			// Only sets the flag. Menu.Start clears it again the next time the menu scene starts.
			Menu.Isdialymode = true;
		}

}
}
