/*
 * Runs the level-complete screen. Start scales each child GUITexture, staggers iTween fades and
 * moves to bring the screen's objects into place, fills score texts from static values on
 * Leveltarget and Motorcycle_Controller, adds a share of the total to the cash saved in
 * PlayerPrefs, and starts LeanTween slides for the rectangles OnGUI draws. Clicks are ignored
 * until Now runs three seconds later; after that, Update passes each mouse press to clickcontrol,
 * which loads a scene for the button under it.
 */
using UnityEngine;

public class NormalLevelcomplete : MonoBehaviour
{

	bool nowclick;

	Font Textfont;


	static GameObject publishpopup;
	static GUIText publishtext;
	static string NameString=string.Empty;
	static string EmailString=string.Empty;



	LTRect FbGui;
	LTRect LevelboxGui;
	LTRect LevelscoreGui;
	LTRect FlipscoreGui;
	LTRect TimebonusGui;
	LTRect TotalscoreGui;



	float timebonus;
	GameObject publishpopUp;
	GameObject succespopup;
	GameObject Confirmpopup;
	float w,h;
	int cashtoassign;
	Texture2D Quit,Publish,NewlevelscoreGui,Editlevel;
	static int i;
	bool TermsAccepted;
	
	void Start ()
	{

		// Invoke delays follow scaled time, so the timeScale of 1 lets the three-second waits
		// below run as written.
		Time.timeScale=1;
		
		Textfont=Resources.Load("calibrib") as Font;


		// Every child must carry a GUITexture or GetComponent returns null and the loop throws.
		// Each inset is reset to origin 0,0 and sized as Screen.width divided by
		// Guitexscale.ydashval and zval, read right after buttoncalculations is given this
		// texture's size and a 1280x720 reference.
		foreach(Transform t in transform)
		{

			Guitexscale.buttoncalculations(t.GetComponent<GUITexture>().pixelInset.width,t.GetComponent<GUITexture>().pixelInset.height,1280,720);		
			t.GetComponent<GUITexture>().pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		w=Screen.width;
		h=Screen.height;

		GetComponent<AudioSource>().Play();
		Time.timeScale=1;
		nowclick=false;

		
		iTween.FadeTo(GameObject.Find("Bg"),iTween.Hash("alpha",0.3,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeOutExpo ));

		iTween.FadeTo(GameObject.Find("Box"),iTween.Hash("alpha",0.5,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeOutExpo ));



		// Targets such as 0.86 are fractions of the screen, the space GUITexture objects are
		// placed in; the delays make the elements arrive one after another.
		iTween.MoveTo (GameObject.Find ("Moregames"),iTween.Hash ("y",0,"time",1,"delay",1.75,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(GameObject.Find("Fb"),iTween.Hash("x",0.17,"time",1,"delay",1.5,"easetype",iTween.EaseType.easeOutExpo ));
		iTween.MoveTo (GameObject.Find ("Next"),iTween.Hash ("y",0,"time",1,"delay",2,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Replay"),iTween.Hash ("y",0,"time",0.5f,"delay",2.5,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Coins"),iTween.Hash ("y",0.86,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Footerup"),iTween.Hash ("y",0.86,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Home"),iTween.Hash ("y",0.86,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Title"),iTween.Hash ("y",0.86,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Createnew"),iTween.Hash ("y",0.13f,"time",1,"delay",1.25,"easetype",iTween.EaseType.easeOutExpo));
		iTween.MoveTo (GameObject.Find ("Cash"),iTween.Hash ("y",0.92,"time",1,"delay",2.25,"easetype",iTween.EaseType.easeOutExpo));

		
		// With integer division, a 1280-pixel-wide screen gives 1280/35 = 36.
		GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Cash").GetComponent<GUIText>().fontSize=Screen.width/35;

		
		GameObject.Find("Scorelevel").GetComponent<GUIText>().text=Leveltarget.Scoretoassign.ToString();
		GameObject.Find("Flipsscore").GetComponent<GUIText>().text=(Motorcycle_Controller.score*10).ToString();
		 
		// The bonus is 3000 when Timetoassign is at least the absolute value of
		// roundedRestSeconds, else 1000; for example a target of 60 with 45 or -45 gives 3000.
		if(Leveltarget.Timetoassign>=Mathf.Abs (Leveltarget.roundedRestSeconds))
		{
			GameObject.Find("Timebonus").GetComponent<GUIText>().text="3000";
			timebonus=3000;
		}
		else
		{
			GameObject.Find("Timebonus").GetComponent<GUIText>().text="1000";	
			timebonus=1000;
		}
			
		// The bonus is parsed back from the text just set, so that text must stay a plain integer
		// or int.Parse throws.
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().text=(Leveltarget.Scoretoassign + Motorcycle_Controller.score*10+int.Parse  (GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();
		
		// Adds half the displayed total to saved cash, with integer division. For example, 2000
		// level points, a flip score of 5 (shown as 50) and a 3000 bonus make a total of 5050, so
		// 2525 is added. This parses the total's text, so the total above must be set first.
		cashtoassign=PlayerPrefs.GetInt(gameEnum.Earnedcash)+int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text)/2;
		
		// Start runs on every load of this scene, so each visit adds its half-total again.
		PlayerPrefs.SetInt(gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));
		
		GameObject.Find("Cash").GetComponent<GUIText>().text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();

		print("scr"+Screen.height/5);
	
		triggercheck.savepos=Vector3.zero;
		Leveltarget.isreset=true;
		// Three seconds matches the end of the last iTween, Replay's 2.5 s delay plus 0.5 s.
		Invoke("Now",3);
		
		


		// LTRect values are pixels derived from w. Fb starts one and a half widths off the left
		// edge and slides to 0.18w over 2 seconds; at w=1280 it rests at x 230.4, y 512.
		FbGui=new LTRect(-1.5f*w,w/2.5f,w/7,w/6);
		LeanTween.move(FbGui,new Vector2(0.18f*w,w/2.5f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});


		LevelboxGui=new LTRect(1.5f*w,w/8,w/3,w/2.75f);
		LeanTween.move(LevelboxGui,new Vector2(w/11,w/8),2f,new object[]{"ease",LeanTweenType.easeOutQuad});

		// The labels start 1.5w to the right and stack by y = w/5.65, w/4.3, w/3.5 and w/2.9,
		// about 227, 298, 366 and 441 at w=1280.
		LevelscoreGui=new LTRect(1.5f*w,w/5.65f,w/3,w/2.75f);
		FlipscoreGui=new LTRect(1.5f*w,w/4.3f,w/3,w/2.75f);
		TimebonusGui=new LTRect(1.5f*w,w/3.5f,w/3,w/2.75f);
		TotalscoreGui=new LTRect(1.5f*w,w/2.9f,w/3,w/2.75f);

		LeanTween.move(LevelscoreGui,new Vector2(w/3.5f,w/5.65f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(FlipscoreGui,new Vector2(w/3.5f,w/4.3f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TimebonusGui,new Vector2(w/3.5f,w/3.5f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TotalscoreGui,new Vector2(w/3.5f,w/2.9f),2f,new object[]{"ease",LeanTweenType.easeOutQuad});

		Invoke("adddelay",3f);


	}


	void adddelay()
	{
	}



	void Now()
	{

		nowclick=true;

	}
	
	// Update is called once per frame
	void Update ()
	{

		// A click counts only on its press frame and only after Now has set nowclick.
		if(Input.GetMouseButtonDown(0)  && nowclick )
		{
			clickcontrol(Input.mousePosition);
 		}
		
	}
	
	/// <summary>
	/// GameObject.Find needs every named button to exist. The tests run one after another with no
	/// return between them.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		
		
		if(GameObject.Find("Next").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			// Static fields outlive the scene load, which is how Menu gets this flag.
			Menu.islevelcomplete=true;
			Application.LoadLevel("Menu");
		}
		if(GameObject.Find("Home").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");

		}
		
		if(GameObject.Find("Replay").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Leveltarget.isreset=true;
			// Builds the scene name from the level number, for example LEVEL3.
			Application.LoadLevel("LEVEL"+Menu.Levelnumber);
		}
		if(GameObject.Find("Fb").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			

		}
		
		
		if(GameObject.Find("Createnew").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");
			// The load finishes after this frame, so the flag is already set when Menu starts.
			Menu.Iscreatenew=true;
		}

	}
	
	bool publishit;
	
	GameObject publishBtn,pclosingBtn;
	GameObject destination;
	bool savedtoServer;

	/// <summary>
	/// OnGUI can run several times per frame, so the style is rebuilt on each call. The labels
	/// follow the LTRects as LeanTween moves them, which makes them slide in, and the total adds
	/// the float timebonus.
	/// </summary>
	void OnGUI()
	{

		GUIStyle gsty=new GUIStyle();
		
		gsty.padding=new RectOffset (0,0,0,0);
		gsty.fontSize=Screen.width/35;
	
		gsty.font=Textfont;

		gsty.normal.textColor=Color.white;
		

		GUI.DrawTexture(LevelboxGui.rect,GameObject.Find ("LevelscoreGui").GetComponent<GUITexture>().texture);
		GUI.Label(LevelscoreGui.rect,Leveltarget.Scoretoassign.ToString(),gsty);		
		GUI.Label(FlipscoreGui.rect,(Motorcycle_Controller.score*10).ToString(),gsty);
		GUI.Label(TimebonusGui.rect,(timebonus).ToString(),gsty);
		GUI.Label(TotalscoreGui.rect,(Leveltarget.Scoretoassign + Motorcycle_Controller.score*10+timebonus).ToString(),gsty);



		
		if(GUI.Button(FbGui.rect,GameObject.Find ("Fb").GetComponent<GUITexture>().texture,gsty))
		{

			

		}

		
	}



}
