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
			Rect playBtnCloseBtn=GameObject.Find("OptionBtn").GetComponent<GUITexture>().GetScreenRect();
			
			if(playBtnCloseBtn.Contains(position))
			{
				Menu_Vallavex.InOptionsActive=true;
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.OptionsUp();
			}

			Rect leveluppopupOpen=GameObject.Find("PlaylvlBtn").GetComponent<GUITexture>().GetScreenRect();
			if(leveluppopupOpen.Contains(position))
			{
				Menu_Vallavex.MenuDown();
				Menu_Vallavex.levelSelectionUp();
			}

			Rect userlvlOpen=GameObject.Find("UserlvlBtn").GetComponent<GUITexture>().GetScreenRect();
			if(userlvlOpen.Contains(position))
			{
				Menu_Vallavex.userlvlUp();
				Menu_Vallavex.MenuDown();
			}


			Rect Dailychallange=GameObject.Find("DialyChallengeBtn").GetComponent<GUITexture>().GetScreenRect();
			if(Dailychallange.Contains(position))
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

		Rect Dailychallangeclose=GameObject.Find("dailypopupclose").GetComponent<GUITexture>().GetScreenRect();
		if(Dailychallangeclose.Contains(position))
		{
			Menu_Vallavex.DailychallangeDown();
			Menu_Vallavex.MenuUp();
					
		}
		Rect DailyplayBtn=GameObject.Find("DialychallengePlaylvlBtn").GetComponent<GUITexture>().GetScreenRect();
		if(DailyplayBtn.Contains(position))
		{
			print(" daily mode 1??");
			// Only sets the flag. Menu.Start clears it again the next time the menu scene starts.
			Menu.Isdialymode = true;
		}

}
}
