/*
 * Builds the level-won screen when it loads. It scales its child textures through Guitexscale,
 * slides the named objects in with iTween, and fills the score texts from static values held by
 * Leveltarget and Motorcycle_Controller. It also adds half the total to the saved Earnedcash.
 * Clicks on Home and Replay only count once Now has run three seconds later. OnGUI draws a second
 * set of score labels whose LTRect positions LeanTween animates in from off screen.
 */
using UnityEngine;

public class Gamewin : MonoBehaviour {
	bool nowclick;
	public Font Textfont;
	float timebonus;
	int cashtoassign;
	LTRect FbGui;
	LTRect LevelboxGui;
	LTRect LevelscoreGui;
	LTRect FlipscoreGui;
	LTRect TimebonusGui;
	LTRect TotalscoreGui;
	float w;float h;

	// Use this for initialization

	void Start () {
		w=Screen.width;h=Screen.height;
		GetComponent<AudioSource>().Play();
		// Invoke counts scaled time, so with timeScale at 0 Now would never fire and the screen
		// would never take clicks.
		Time.timeScale=1;
		nowclick=false;
		foreach (Transform child in transform) {
			// Reference page is 1280 wide here, so each texture ends up Screen.width·width/1280
			// wide, with its inset origin at 0,0 rather than centred.
			Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width,child.GetComponent<GUITexture>().pixelInset.height,1280f,720);
			child.GetComponent<GUITexture>().pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		iTween.FadeTo(GameObject.Find("Bg"), iTween.Hash("alpha",0.3,"time",1,"delay",0.3,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Box"), iTween.Hash("alpha",0.5,"time",1,"delay",0.3,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Moregames"), iTween.Hash("y",0 ,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Fb"), iTween.Hash("x",0.17 ,"time",1,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Replay"), iTween.Hash("y",0 ,"time",0.5f,"delay",2.5,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Coins"), iTween.Hash("y",0.89 ,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Footerup"), iTween.Hash("y",0.89 ,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Home"), iTween.Hash("y",0.89 ,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Title"), iTween.Hash("y",0.89 ,"time",1,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Cash"), iTween.Hash("y",0.95 ,"time",1,"delay",2.25,"easetype","easeOutExpo"));
		GameObject.Find("Scorelevel").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Timebonus").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Flipsscore").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Cash").GetComponent<GUIText>().fontSize=Screen.width/35;
		GameObject.Find("Scorelevel").GetComponent<GUIText>().text=Leveltarget.Scoretoassign.ToString();
		GameObject.Find("Flipsscore").GetComponent<GUIText>().text=(Motorcycle_Controller.score*10).ToString();
		// Bonus is 3000 when Timetoassign is at least the absolute rest seconds, otherwise 1000;
		// for example 60 against −45 gives 3000.
		if(Leveltarget.Timetoassign>=Mathf.Abs(Leveltarget.roundedRestSeconds)){
			timebonus=3000;
		}
		else{
			timebonus=1000;
		}
		GameObject.Find("Timebonus").GetComponent<GUIText>().text=timebonus.ToString();
		// Total is read back from the bonus text. For example, level 5000, score 12 (shown as 120)
		// and bonus 3000 give 8120.
		GameObject.Find("Totallevelscore").GetComponent<GUIText>().text=
			(Leveltarget.Scoretoassign+(Motorcycle_Controller.score*10)+int.Parse(GameObject.Find("Timebonus").GetComponent<GUIText>().text)).ToString();
		// Integer division halves the total, so 8120 adds 4060, and an odd 8121 also adds 4060;
		// this runs once each time the scene starts.
		cashtoassign=PlayerPrefs.GetInt(gameEnum.Earnedcash)+int.Parse(GameObject.Find("Totallevelscore").GetComponent<GUIText>().text)/2;
		PlayerPrefs.SetInt(gameEnum.Earnedcash,int.Parse(cashtoassign.ToString()));
		GameObject.Find("Cash").GetComponent<GUIText>().text=PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		print(" "+Leveltarget.Timetoassign+" "+Mathf.Abs(Leveltarget.roundedRestSeconds));
		triggercheck.savepos=Vector3.zero;
		Leveltarget.isreset=true;
		// Replay is the last button in and finishes moving at 2.5 + 0.5 = 3 seconds, the same
		// moment clicks are enabled.
		this.Invoke("Now",3);
		// Each rect starts 1.5 screen widths off to one side and is sized and placed from width
		// alone, so the layout keeps its proportions on any screen.
		FbGui=new LTRect(-1.5f*w,w/2.5f,w/6,w/6);
		LeanTween.move(FbGui,new Vector2(0.18f*w,w/2.5f),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LevelboxGui=new LTRect(1.5f*w,w/8,w/3,w/2.75f);
		LeanTween.move(LevelboxGui,new Vector2(w/11,w/8),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LevelscoreGui=new LTRect(1.5f*w,w/5.65f,w/3,w/2.75f);
		FlipscoreGui=new LTRect(1.5f*w,w/4.3f,w/3,w/2.75f);
		TimebonusGui=new LTRect(1.5f*w,w/3.5f,w/3,w/2.75f);
		TotalscoreGui=new LTRect(1.5f*w,w/2.9f,w/3,w/2.75f);
		LeanTween.move(LevelscoreGui,new Vector2(w/3.5f,w/5.65f),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(FlipscoreGui,new Vector2(w/3.5f,w/4.3f),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TimebonusGui,new Vector2(w/3.5f,w/3.5f),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		LeanTween.move(TotalscoreGui,new Vector2(w/3.5f,w/2.9f),2.0f,new object[]{"ease",LeanTweenType.easeOutQuad});
		this.Invoke("adddelay",2);
	}
	
	void adddelay(){
	}
	
	void Now(){
		nowclick=true;
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && nowclick){
			clickcontrol(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Screen rects and Input.mousePosition share pixel coordinates; the checks are separate ifs,
	/// so a point inside overlapping buttons triggers each of them.
	/// </summary>
	void clickcontrol(Vector2 pos){
		if(GameObject.Find("Home").GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
			Application.LoadLevel("Menu");
		}
		if(GameObject.Find("Replay").GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
			Leveltarget.isreset=true;
			// Scene name is built from the level number, for example LEVEL3, so that reloading
			// starts the same level again.
			Application.LoadLevel("LEVEL"+Menu.Levelnumber);
		}
		if(GameObject.Find("Fb").GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
		}
	}
	
	/// <summary>
	/// Labels are recomputed from the statics on every GUI pass rather than read from the GUIText
	/// objects set in Start.
	/// </summary>
	void OnGUI(){
		GUIStyle style=new GUIStyle();
		style.padding=new RectOffset(0,0,0,0);
		style.font=Textfont;
		style.fontSize=Screen.width/35;
		style.normal.textColor=Color.white;
		GUI.DrawTexture(LevelboxGui.rect,GameObject.Find("LevelscoreGui").GetComponent<GUITexture>().texture);
		GUI.Label(LevelscoreGui.rect,Leveltarget.Scoretoassign.ToString(),style);
		GUI.Label(FlipscoreGui.rect,(Motorcycle_Controller.score*10).ToString(),style);
		GUI.Label(TimebonusGui.rect,timebonus.ToString(),style);
		GUI.Label(TotalscoreGui.rect,(Leveltarget.Scoretoassign+(Motorcycle_Controller.score*10)+(timebonus)).ToString(),style);
		if(GUI.Button(FbGui.rect,GameObject.Find("Fb").GetComponent<GUITexture>().texture,style)){}
	}
}
