/*
 * Runs the in-level HUD: a pause button and clock drawn in OnGUI, the GUITexture pause menu and
 * end-of-level buttons handled in clickcontrol, and the control tutorial of the first level. Much
 * of its state sits in static fields, which keep their values across scene reloads; Pausereplay
 * sets isreset so that the next Awake restarts the timer. Pausing takes two steps: OnGUI sets
 * ispaused and slides the menu in, and Pause stops time and sound one second later. Continue
 * undoes both steps.
 */
using System;
using UnityEngine;

public class Leveltarget : MonoBehaviour
{
	public AudioClip[] Audiosounds;
	private RaycastHit hit;
	private Ray ray;
	/// <summary>
	/// Set by the pause menu's replay, so the Awake of the reloaded scene calls ResetTimer.
	/// </summary>
	public static bool isreset;
	public static bool ispaused;
	public static int Scoretoassign;
	public static bool isboost;
	/// <summary>
	/// Tutorial step, 0 to 4; Start resets it and Update picks which help panel to move from it.
	/// </summary>
	public static int count;
	public static int Timetoassign;
	public static int levelcount;
	public static bool skipIt;
	public static float startTime;
	public static float restSeconds;
	public static GameObject Levelfailobj;
	public static int roundedRestSeconds;
	public Transform Pausesetup;
	public int Targettime;
	public int Score;
	private GameObject helpobj;
	private Texture2D pausetex;
	private int displaySeconds;
	private int displayMinutes;
	private int targetseconds;
	private float countDownSeconds;
	private string text;
	private GUIStyle style = new GUIStyle();
	private GUIStyle myStyle = new GUIStyle();
	private Font myFont;

	private void Awake()
	{
		Levelfailobj = GameObject.Find("Levelfail");
		// Found by name, so the scene must hold an object called Levelfail; its script starts
		// disabled.
		Levelfailobj.GetComponent<Levelfail>().enabled = false;

		if (isreset) {
		
			ResetTimer ();
		}

	}

	private void Start()
	{
		myFont = Resources.Load ("calibrib") as Font;
		isboost = false;
		count = 0;
		GetComponent<AudioSource>().Play();
		Timetoassign = Targettime;
		Scoretoassign = Score;
		ispaused = false;
		pausetex = Resources.Load("Pause") as Texture2D;
		// The scene name from its sixth character on must be "1", as in a scene named Level1; a
		// name shorter than five characters makes Substring throw.
		if (Application.loadedLevelName.Substring(5) == "1")
		{
			helpobj = GameObject.Find("Helptextures");
			foreach (Transform child in helpobj.transform)
			{
				// Each texture is passed to Guitexscale.buttoncalculations with its current inset
				// size and a 1280 by 720 reference, then resized to Screen.width divided by
				// ydashval and zval; the pause setup and Controls children get the same treatment.
				Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
				child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
			}
		}


		//setupelements



		foreach (Transform child in Pausesetup)
		{
			Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
			child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}

		foreach (Transform child in GameObject.Find("Controls").transform)
		{
			Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width, child.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
			child.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		}
	}

	private void Update()
	{
		

		if (Application.loadedLevelName.Substring(5) == "1" && Introcam.isskiped)
		{
			// Step 0 raises Accelhelp, each later step lowers the previous panel and raises the
			// next (Brakehelp, Righthelp, Lefthelp), and step 4 lowers Lefthelp.
			if (count == 0)
			{
				iTween.MoveTo(GameObject.Find("Accelhelp"), iTween.Hash("y", 0.25, "time", 0.5f, "delay", 2, "easeType", "easeOutExpo"));
			}
			if (count == 1)
			{
				iTween.MoveTo(GameObject.Find("Accelhelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay", 0.5f, "easeType", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Brakehelp"), iTween.Hash("y", 0.05, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
			}
			if (count == 2)
			{
				iTween.MoveTo(GameObject.Find("Brakehelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));

				iTween.MoveTo(GameObject.Find("Righthelp"), iTween.Hash("y", 0.25, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
			}
			if (count == 3)
			{
				iTween.MoveTo(GameObject.Find("Righthelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));

				iTween.MoveTo(GameObject.Find("Lefthelp"), iTween.Hash("y", 0.05, "time", 0.5f, "delay", 1, "easeType", "easeOutExpo"));
			}
			if (count == 4)
			{
				iTween.MoveTo(GameObject.Find("Lefthelp"), iTween.Hash("y", -1.5, "time", 0.5f, "delay", 0.5, "easeType", "easeInExpo"));
			}

			// The boost hint is fully up at 1 s and starts down at 4.5 s, so it stays up about 3.5
			// s; clearing isboost runs this once each time it is set.
			if (isboost)
			{
				iTween.MoveTo(GameObject.Find("Boosthelp"), iTween.Hash("y", 0.25f, "time", 0.5f, "delay", 0.5, "easeType", "easeOutExpo"));

				iTween.MoveTo(GameObject.Find("Boosthelp"), iTween.Hash("y", -1.5f, "time", 0.5f, "delay", 4.5, "easeType", "easeInExpo"));
				isboost = false;
			}
			if (!ispaused)
			{
				foreach (Transform child in GameObject.Find("Helptextures").transform)
				{
					child.GetComponent<GUITexture>().enabled = true;
				}
			}
			if (ispaused)
			{
				foreach (Transform child in GameObject.Find("Helptextures").transform)
				{
					child.GetComponent<GUITexture>().enabled = false;
				}
			}
		}

		if (Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}

	private void Changeclip()
	{
		print("executing");
		GetComponent<AudioSource>().enabled = true;
		GetComponent<AudioSource>().clip = Audiosounds[1];
		GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Checks the click against each named button's screen rect in turn, so every one of these
	/// objects must exist in the scene; each exit restores timeScale 1 and volume 1 unless
	/// MuteMusic.IsMute.
	/// </summary>
	private void clickcontrol(Vector2 pos)
	{
		if (GameObject.Find("LevelReplay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel(Application.loadedLevelName);
			Time.timeScale = 1;
			// skipIt is raised only by this end-of-level replay, not by the pause menu's replay.
			skipIt = true;
			if(!MuteMusic.IsMute)
					AudioListener.volume = 1;
		}
		if (GameObject.Find("LevelHome").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			Time.timeScale = 1;
			if(!MuteMusic.IsMute)
					AudioListener.volume = 1;
		}

		if (GameObject.Find("Pausehome").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			Time.timeScale = 1;
			if(!MuteMusic.IsMute)
					AudioListener.volume = 1;
		}

		if (GameObject.Find("Pausereplay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
            // Before reloading, isreset tells the next Awake to reset the timer, and the player's
            // current position is saved to triggercheck.savepos.
            isreset = true;
            triggercheck.savepos = GameObject.Find("Playerpos").transform.position;
			Application.LoadLevel(Application.loadedLevelName);
			ResetTimer();
			Time.timeScale = 1;
			if(!MuteMusic.IsMute)
					AudioListener.volume = 1;
		}



		if (GameObject.Find("Pausecontinue").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			// A Continue within the second after pausing also drops the Pause still to come.
			CancelInvoke("Pause");
			Time.timeScale = 1;
			ispaused = false;
			GameObject.Find("Pausebg").GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);

			iTween.FadeTo(GameObject.Find("Pausebg"), iTween.Hash("alpha", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Pausebox"), iTween.Hash("alpha", 0, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausehome"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausemoregames"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausereplay"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausesound"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausecontinue"), iTween.Hash("x", 1.5, "time", 0.1, "delay", 0.1, "easetype", "easeOutExpo"));
			// Puts the touch controls back at the origin, undoing the shift to x 10 made on pause.
			GameObject.Find("Controls").transform.position = new Vector3(0, 0, 0);
			if(!MuteMusic.IsMute)
					AudioListener.volume = 1;
		}
	}

	void OnGUI()
	{

		if (!ispaused )
		{
			// Top-right button, Screen.width/20 square: on a 1280-wide screen it is 64 pixels at
			// about x 1207, y 13. It is not drawn while paused or after a crash.
			if ( !Motorcycle_Controller.crash && GUI.Button(new Rect(Screen.width / 1.06f,Screen.width/96,Screen.width/20,Screen.width/20), pausetex, style))
            {
				ispaused = true;
				GameObject.Find("Controls").transform.position = new Vector3(10, 0, 0);

				iTween.FadeTo(GameObject.Find("Pausebg"), iTween.Hash("alpha", 0.25, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.FadeTo(GameObject.Find("Pausebox"), iTween.Hash("alpha", 0.5, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Pausehome"), iTween.Hash("x", 0.3, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Pausemoregames"), iTween.Hash("x", 0.66, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Pausereplay"), iTween.Hash("x", 0.41, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Pausesound"), iTween.Hash("x", 0.54, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));
				iTween.MoveTo(GameObject.Find("Pausecontinue"), iTween.Hash("x", 0.28, "time", 0.5f, "delay", 0.2, "easetype", "easeInExpo"));

				// The menu tweens finish 0.7 s after the press (0.2 delay plus 0.5 time), before
				// Pause stops time at 1 s.
				Invoke("Pause",1f);
			}
		}
	
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.yellow;
		myStyle.fontSize = Screen.width / 30;

		if (!Finishblast.isfinished && Application.loadedLevelName.Substring(5) != "0" && !ispaused && Introcam.nowstart)
		{
			// Example: restSeconds 75.3 rounds up to 76, giving 1 minute and 16 seconds, "01:16";
			// for -75.3 the Abs calls turn -1 and -15 into "01:15".
			float t = Time.time - startTime;
			restSeconds = countDownSeconds - t;
			roundedRestSeconds = Mathf.CeilToInt(restSeconds);
			displaySeconds = Math.Abs(roundedRestSeconds % 60);
			displayMinutes = Math.Abs(roundedRestSeconds / 60);
			text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
			GUI.Label(new Rect(Screen.width/1.18f,Screen.width/48, Screen.width/3.5f, Screen.width/3.5f), text, myStyle);


		}
	}


	/// <summary>
	/// Restarts the clock by storing the current Time.time in the shared startTime.
	/// </summary>
	public static void ResetTimer()
	{
		startTime = Time.time;
	}

	/// <summary>
	/// Invoked one second after the pause button: mutes all audio and freezes scaled time until a
	/// button sets them back.
	/// </summary>
	void Pause()
	{
		AudioListener.volume = 0;
		Time.timeScale = 0;
	}
}
