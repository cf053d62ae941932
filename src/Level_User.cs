/*
 * Runs the level-complete screen. Start rescales the child GUITexture buttons, gives a 3000 or
 * 1000 time bonus from Leveltarget.roundedRestSeconds against a per-distance limit, adds half the
 * total to saved cash, animates scene objects with iTween, and slides LeanTween rects in. After 3
 * s Now lets Update pass clicks to clickcontrol, which loads the menu or reloads the scene and
 * resets the static count. Each frame OnGUI draws either the score breakdown or, in daily mode,
 * the rest time, at the rects' current tweened positions.
 */
using UnityEngine;
using System;

public class Level_User : MonoBehaviour {
	public static bool Isdailychallenge=true;
	public static string EmailString = string.Empty;
	private bool nowclick;
	private Font Textfont;
	/// <summary>
	/// Set once in Start to 3000 or 1000 for a known distance and drawn by OnGUI.
	/// </summary>
	float timebonus;
	int cashtoassign;
	public static GameObject publishpopup;
	public static GUIText publishtext;
	/** <summary>
  * LeanTween Gui  </summary>*/
	LTRect FbGui;
	LTRect LevelboxGui;
	LTRect LevelscoreGui;
	LTRect FlipscoreGui;
	LTRect TimebonusGui;
	LTRect TotalscoreGui;
	//activate When Dailychallenge is played
	LTRect DailychallengeGui;
	LTRect TimeGui;



	GameObject publishpopUp;
	GameObject succespopup;
	GameObject Confirmpopup;

	/** <summary>
  * for Screen scale </summary>*/
	float w;
	float h;

	Texture2D Quit;
	Texture2D Publish;
	Texture2D NewlevelscoreGui;
	Texture2D Editlevel;

	
	public static int i;
	/// <summary>
	/// Static, so it outlives scene loads. At 0 the non-daily branch of Start rescales buttons and
	/// records the time, then sets it to 1; each button in clickcontrol puts it back to 0.
	/// </summary>
	public static int count;
	public static float Finalminutes;
	public static float Finalseconds;
	float Minutes;
	float  Seconds;
	bool TermsAccepted;

	GameObject publishBtn;
	GameObject pclosingBtn;
	GameObject destination;


	bool savedtoServer;
	bool publishit;
	// Use this for initialization
	void Start () {
		print ("Dailymode" + Menu.Isdialymode);
		
		Time.timeScale = 1;
		Textfont = Resources.Load("calibrib") as Font;
		
		// Outside daily mode the rescale and time capture run only while count is 0; daily mode
		// rescales on every Start.
		if (count == 0 && !Menu.Isdialymode) {

			foreach (Transform child in transform) {
				// Each inset's size is passed to Guitexscale.buttoncalculations with a 1280x720
				// reference, and the new width and height are Screen.width divided by the ydashval
				// and zval it leaves.
				Guitexscale.buttoncalculations (child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
				child.GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}
			count++;
			
			Minutes = Mathf.Abs (Leveltarget.roundedRestSeconds / 60);
			Seconds = Mathf.Abs (Leveltarget.roundedRestSeconds % 60);
			
			Finalminutes = Minutes;
			Finalseconds = Seconds;
		}
		if (Menu.Isdialymode) {

			foreach (Transform child in transform) {
				Guitexscale.buttoncalculations (child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280f, 720f);
				child.GetComponent<GUITexture>().pixelInset = new Rect (0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}
		}
		w = Screen.width;
		h = Screen.height;

		GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1f;
		nowclick = false;

		iTween.FadeTo (GameObject.Find ("Bg"), iTween.Hash ("alpha", 0.3, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
		iTween.FadeTo (GameObject.Find ("Box"), iTween.Hash ("alpha", 0.5, "time", 1, "delay", 0.3, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Moregames"), iTween.Hash ("y", 0, "time", 1, "delay", 1.75, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Fb"), iTween.Hash ("x", 0.17, "time", 1, "delay", 1.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("y", 0, "time", 1, "delay", 2, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Coins"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Footerup"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Home"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Title"), iTween.Hash ("y", 0.86, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Cash"), iTween.Hash ("y", 0.92, "time", 1, "delay", 2.25, "easetype", "easeOutExpo"));

		// Integer division, so a 1280-pixel-wide screen gives size 36.
		GameObject.Find ("Scorelevel").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Timebonus").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Flipsscore").GetComponent<GUIText> ().fontSize = Screen.width / 35;
		GameObject.Find ("Cash").GetComponent<GUIText> ().fontSize = Screen.width / 35;

		print (Math.Abs (Leveltarget.roundedRestSeconds / 60) + "  aaaaaaaaaa >>  " + Math.Abs (Leveltarget.roundedRestSeconds % 60));

		switch (Menu.lvldistance) {
		case 1:
			// The whole time is held against the band's minutes and seconds. Example for distance 1:
			// 1:39 earns 3000, and 1:40 earns 1000.
			if(Math.Abs (Leveltarget.roundedRestSeconds)<1*60+40)
			{					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
				timebonus=3000;
			}
			else
			{
				GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
				timebonus=1000;
			}
			break;
			
		// Distance 2 allows under 2:50 (170 s) and distance 3 under 4:54 (294 s). Any other
		// distance leaves timebonus at 0 and the Timebonus text untouched.
		case 2: 
			if(Math.Abs (Leveltarget.roundedRestSeconds)<2*60+50)
			{					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
				timebonus=3000;
			}
			else
			{
				GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
				timebonus=1000;
			}
			break;
			
		case 3: 
			if(Math.Abs (Leveltarget.roundedRestSeconds)<4*60+54)
			{					GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "3000";
				timebonus=3000;
			}
			else
			{
				GameObject.Find ("Timebonus").GetComponent<GUIText> ().text = "1000";
				timebonus=1000;
			}
			break;
		}

		// Total = 1500 + score*10 + the bonus read back from the Timebonus text. Example: a score
		// of 20 with 3000 bonus gives 4700.
		GameObject.Find ("Totallevelscore").GetComponent<GUIText> ().text = (1500 +Motorcycle_Controller.score*10+int.Parse((GameObject.Find("Timebonus")).GetComponent<GUIText>().text)).ToString();


		// Half the total is added with integer division, so 4700 adds 2350 to the saved
		// Earnedcash.
		cashtoassign = PlayerPrefs.GetInt (gameEnum.Earnedcash) + int.Parse ((GameObject.Find ("Totallevelscore")).GetComponent<GUIText> ().text) / 2;
		PlayerPrefs.SetInt (gameEnum.Earnedcash, int.Parse (cashtoassign + ""));
		GameObject.Find ("Cash").GetComponent<GUIText> ().text = (PlayerPrefs.GetInt (gameEnum.Earnedcash)).ToString ();
		print ("scr" + Screen.height / 5);

				//      RESETTING FAIL POINTS

				triggercheck.savepos = Vector3.zero;
				Leveltarget.isreset = true;
		// Clicks are ignored for 3 s, until Now sets nowclick.
		Invoke ("Now", 3);



		//	initializing LT rects
		//	[ these 6 lines are common for all level ]
		FbGui = new LTRect (-1.5f * w, w / 2.5f, w / 7, w / 6);
		// Rects start 1.5 screen widths off to the right (Fb to the left), and every position and
		// size scales with screen width, so LeanTween.move can slide each one in to a
		// width-relative target.
		LevelboxGui = new LTRect (1.5f * w, w / 8, w / 3, w / 2.75f);
		LevelscoreGui = new LTRect (1.5f * w, w / 5.65f, w / 3, w / 2.75f);
		FlipscoreGui = new LTRect (1.5f * w, w / 4.3f, w / 3, w / 2.75f);
		TimebonusGui = new LTRect (1.5f * w, w / 3.5f, w / 3, w / 2.75f);
		TotalscoreGui = new LTRect (1.5f * w, w / 2.9f, w / 3, w / 2.75f);
		//if dailychallenge is activated
		if (Menu.Isdialymode) {

			iTween.FadeTo (GameObject.Find ("DailyChallenge"), iTween.Hash ("alpha", 0.2, "time", 0.2, "delay", 0.5, "easetype", "easeInExpo"));
			iTween.FadeTo (GameObject.Find ("Congrats"), iTween.Hash ("alpha", 0.5f, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));

			// These two rects are created only here, and OnGUI reads them only under the same
			// Isdialymode flag.
			DailychallengeGui = new LTRect (1.5f * w, w / 3.5f, w / 6, w / 6);
			LeanTween.move (DailychallengeGui, new Vector2 (w * 0.25f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
			TimeGui = new LTRect (1.5f * w, w / 3.5f, w / 6, w / 6);
			LeanTween.move (TimeGui, new Vector2 (w * 0.55f, w / 3.5f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });
			// In daily mode the total slides to x = w/1.6 and down to y = w/2.355, beside the two
			// daily images.
			LeanTween.move (TotalscoreGui, new Vector2 (w / 1.6f, w / 2.355f), 1.5f, new object[] { "ease", LeanTweenType.easeOutQuad });


		} 
		else {
			//not daily-challenge
			iTween.FadeTo (GameObject.Find ("DailyChallenge"), iTween.Hash ("alpha", 0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Congrats"), iTween.Hash ("alpha", 0, "time", 1, "delay", 1.25, "easetype", "easeOutExpo"));

			// Replay slides in only outside daily mode.
			iTween.MoveTo (GameObject.Find ("Replay"), iTween.Hash ("y", 0, "time", 0.5f, "delay", 2.5, "easetype", "easeOutExpo"));
			// Each row keeps its starting y and only x moves, to w/3.5, over 3 s.
			LeanTween.move (LevelscoreGui, new Vector2 (w / 3.5f, w / 5.65f), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
			LeanTween.move (FlipscoreGui, new Vector2 (w / 3.5f, w / 4.3f), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
			LeanTween.move (TimebonusGui, new Vector2 (w / 3.5f, w / 3.5f), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
			LeanTween.move (TotalscoreGui, new Vector2 (w / 3.5f, w / 2.9f), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
			LeanTween.move (FbGui, new Vector2 (0.18f * w, w / 2.5f), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
			LeanTween.move (LevelboxGui, new Vector2 (w / 11, w / 8), 3, new object[] { "ease", LeanTweenType.easeOutQuad });
		}
		Invoke ("adddelay", 3);
	}



	void adddelay () {

	}



	void Now () {
		nowclick = true;
	}

	void Update () {
		// Input.mousePosition is in screen pixels, the same space GetScreenRect returns, so
		// clickcontrol can compare them directly.
		if (Input.GetMouseButtonDown (0) && nowclick) {
			clickcontrol ((Vector2)(Input.mousePosition));
		}
	}


	void clickcontrol (Vector2 pos)
	{
	
		// Each button is tested in turn against its GUITexture screen rect. Next also sets
		// Menu.islevelcomplete before loading Menu. Resetting count lets the next Start rescale
		// and record the time again.
		if (GameObject.Find ("Next").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			Menu.islevelcomplete = true;
			Application.LoadLevel ("Menu");
			count = 0;
		}
		
		if (GameObject.Find ("Home").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			Application.LoadLevel ("Menu");
			count = 0;
		}
		
		if (GameObject.Find ("Replay").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			// Reloads the scene that is open now, which replays the level.
			Application.LoadLevel (Application.loadedLevelName); count = 0;
			
		}
		
		
		if (GameObject.Find ("Fb").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos)) {
			
		}
		
		
	}

	void OnGUI () {
		
		// A new style is built on every call, with the font loaded in Start, white text and size
		// Screen.width/35. Rects are read from the LeanTween rects each frame, so the labels
		// follow the tweens while they run.
		GUIStyle style = new GUIStyle ();
		style.padding = new RectOffset (0, 0, 0, 0);
		style.font = Textfont;
		style.fontSize = Screen.width / 35;
		style.normal.textColor = Color.white;
		if (!Menu.Isdialymode) {
			GUI.DrawTexture (LevelboxGui.rect, GameObject.Find ("LevelscoreGui").GetComponent<GUITexture> ().texture, ScaleMode.StretchToFill);
			if (GUI.Button (FbGui.rect, GameObject.Find ("Fb").GetComponent<GUITexture> ().texture, style)) {
			}
			GUI.Label (LevelscoreGui.rect, "1500", style);
			GUI.Label (FlipscoreGui.rect, (Motorcycle_Controller.score * 10).ToString (), style);
			GUI.Label (TimebonusGui.rect, (timebonus).ToString (), style);
			// This total adds Leveltarget.Scoretoassign, while the Totallevelscore text in Start
			// adds a fixed 1500.
			GUI.Label (TotalscoreGui.rect, (Leveltarget.Scoretoassign + Motorcycle_Controller.score * 10 + timebonus).ToString (), style);
		} else {
			GUI.DrawTexture (DailychallengeGui.rect, GameObject.Find ("Bonus").GetComponent<GUITexture> ().texture as Texture2D, ScaleMode.StretchToFill);
			GUI.DrawTexture (TimeGui.rect, GameObject.Find ("Time").GetComponent<GUITexture> ().texture as Texture2D, ScaleMode.StretchToFill);
			// Daily mode shows the absolute rest time as minutes : seconds.
			GUI.Label (TotalscoreGui.rect, Mathf.Abs (Leveltarget.roundedRestSeconds / 60) + " : " + Mathf.Abs (Leveltarget.roundedRestSeconds % 60), style);
		}
	}
	
}
