/*
 * Builds and runs a horizontally scrolling chapter-selection strip. Start reads saved progress
 * from PlayerPrefs into the shared static locks array. It then finds sixteen icon GUITextures in
 * the scene, sizes them, lines them up in a row and parents them to sliderpage, and gives icons
 * 2–16 a lock overlay that shows only while that chapter is locked. Each frame, Update drags
 * sliderpage with the pointer while the button is held, lets it glide with decaying speed after
 * release, and clamps it to a fixed x range. On press it records which icon was hit in clickedon,
 * and directclick tells whether the press still counts as a tap.
 */
using UnityEngine;

public class Chapterselection : MonoBehaviour {

	GUITexture leftcurton;
	GUITexture rightcurton;
	GUITexture title;
	
	GUITexture icon1;
	GUITexture icon2;
	GUITexture icon3;
	GUITexture icon4;
	GUITexture icon5;
	GUITexture icon6;
	GUITexture icon7;
	GUITexture icon8;
	GUITexture icon9;
	GUITexture icon10;
	GUITexture icon11;
	GUITexture icon12;
	GUITexture icon13;
	GUITexture icon14;
	GUITexture icon15;
	GUITexture icon16;
	
	GUITexture lock2;
	GUITexture lock3;
	GUITexture lock4;
	GUITexture lock5;
	GUITexture lock6;
	GUITexture lock7;
	GUITexture lock8;
	GUITexture lock9;
	GUITexture lock10;
	GUITexture lock11;
	GUITexture lock12;
	GUITexture lock13;
	GUITexture lock14;
	GUITexture lock15;
	GUITexture lock16;
	
	GUITexture loadingpage;
	
	/// <summary>
	/// One entry per chapter, index 0 for chapter 1; true means locked. Being static, it keeps its
	/// values across scene loads for the whole session, so Start only overwrites it when the saved
	/// value matches a branch.
	/// </summary>
	public static bool[] locks = {false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true};

	
	/// <summary>
	/// True only while a press that began inside the vertical drag band is held; it selects the
	/// drag branch in Update instead of the momentum branch.
	/// </summary>
	bool mousedown;
	/// <summary>
	/// inix holds the pointer x from the previous frame, finx holds the current one, and diff is
	/// their difference in pixels. Together they measure the drag one frame at a time rather than
	/// from where the press began.
	/// </summary>
	float inix;
	float finx;
	float diff;
	Vector3 sliderpos;  
	public GameObject sliderpage;
	/// <summary>
	/// Per-frame horizontal step of the slider in position units. It is set while dragging and kept
	/// after release so the strip can coast.
	/// </summary>
	float outspeed;
	/// <summary>
	/// Name of the icon under the pointer at the last press, or "none" after a release.
	/// </summary>
	string clickedon=string.Empty;
	/// <summary>
	/// True from a press on an icon until the pointer moves more than 5 pixels in one frame or the
	/// button is released.
	/// </summary>
	bool directclick;

	// Use this for initialization
	void Start () {
		// The saved value N unlocks chapters 1 to N and locks the rest. PlayerPrefs.GetInt returns
		// 0 when the key is absent, and neither 0 nor a value above 16 matches a branch, so in
		// those cases locks keeps what it already holds.
		int chapter=PlayerPrefs.GetInt ("archerylocks");
		if (chapter==1) {
				locks [0] = false;
				locks [1] = true;
				locks [2] = true;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==2) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = true;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==3) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = true;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==4) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = true;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==5) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = true;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==6) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = true;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==7) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = true;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==8) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = true;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==9) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = true;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==10) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = true;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==11) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = true;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==12) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = false;
				locks [12] = true;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==13) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = false;
				locks [12] = false;
				locks [13] = true;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==14) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = false;
				locks [12] = false;
				locks [13] = false;
				locks [14] = true;
				locks [15] = true;
		}
		if (chapter==15) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = false;
				locks [12] = false;
				locks [13] = false;
				locks [14] = false;
				locks [15] = true;
		}
		// Value 16 is the only case that clears every lock, including the last chapter.
		if (chapter==16) {
				locks [0] = false;
				locks [1] = false;
				locks [2] = false;
				locks [3] = false;
				locks [4] = false;
				locks [5] = false;
				locks [6] = false;
				locks [7] = false;
				locks [8] = false;
				locks [9] = false;
				locks [10] = false;
				locks [11] = false;
				locks [12] = false;
				locks [13] = false;
				locks [14] = false;
				locks [15] = false;
		}
		
		// GameObject.Find fails on a missing or inactive object, so each named icon and lock must
		// exist and be active in the scene when Start runs. The public field sliderpage must also
		// be assigned before this point.
		icon1 = GameObject.Find("icon1").GetComponent<GUITexture>();
		// Width and height both come from Screen.width, so the icon stays square on any aspect
		// ratio. It is 0.2 of the screen wide, which matches the 0.2 step between icon positions.
		icon1.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		// GUITexture positions are in viewport units (0 to 1 across the screen). The inset starts
		// at the position, so icon1 covers x 0.1 to 0.3 of the screen before any scrolling.
		icon1.transform.position = new Vector3(0.1f, 0.29f, 0.1f);
		// The position is set before parenting, and assigning transform.parent keeps world
		// position. After this, moving sliderpage moves every icon together.
		icon1.transform.parent = sliderpage.transform;
		
		icon2 = GameObject.Find("icon2").GetComponent<GUITexture>();
		icon2.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		// icon2 covers 0.3 to 0.5, while icon3 below starts at 0.49. From icon3 on, each icon is
		// 0.2 further right, so icon16 starts at 3.09, well off screen until the strip is
		// scrolled.
		icon2.transform.position = new Vector3(0.3f, 0.29f, 0.1f);
		icon2.transform.parent = sliderpage.transform;
		
		// Chapter 1 has no lock overlay; locks start at index 2 and test locks[k-1] for icon k.
		lock2 = GameObject.Find("lock2").GetComponent<GUITexture>();
		// The lock inset is 0.08 by 0.12 of screen width, a tall rectangle smaller than the icon.
		lock2.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		// A z of 0.2 is above the icons' 0.1, so GUITexture draw order puts the lock over its
		// icon.
		lock2.transform.position = new Vector3(0.1f, 0, 0.2f);
		// Parenting the lock to its icon makes it scroll with that icon. It is also deactivated
		// whenever the icon itself is deactivated.
		lock2.transform.parent = icon2.transform;
		// The overlay is active only while the chapter is locked.
		lock2.gameObject.SetActive(locks[1]);
		
		icon3 = GameObject.Find("icon3").GetComponent<GUITexture>();
		icon3.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon3.transform.position = new Vector3(0.49f, 0.29f, 0.1f);
		icon3.transform.parent = sliderpage.transform;

		lock3 = GameObject.Find("lock3").GetComponent<GUITexture>();
		lock3.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock3.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock3.transform.parent = icon3.transform;
		lock3.gameObject.SetActive(locks[2]);
		
		icon4 = GameObject.Find("icon4").GetComponent<GUITexture>();
		icon4.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon4.transform.position = new Vector3(0.69f, 0.29f, 0.1f);
		icon4.transform.parent = sliderpage.transform;
		
		lock4 = GameObject.Find("lock4").GetComponent<GUITexture>();
		lock4.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock4.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock4.transform.parent = icon4.transform;
		lock4.gameObject.SetActive(locks[3]);
		
		
		icon5 = GameObject.Find("icon5").GetComponent<GUITexture>();
		icon5.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon5.transform.position = new Vector3(0.89f, 0.29f, 0.1f);
		icon5.transform.parent = sliderpage.transform;

		lock5 = GameObject.Find("lock5").GetComponent<GUITexture>();
		lock5.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock5.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock5.transform.parent = icon5.transform;
		lock5.gameObject.SetActive(locks[4]);
		
		
		icon6 = GameObject.Find("icon6").GetComponent<GUITexture>();
		icon6.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon6.transform.position = new Vector3(1.09f, 0.29f, 0.1f);
		icon6.transform.parent = sliderpage.transform;

		lock6 = GameObject.Find("lock6").GetComponent<GUITexture>();
		lock6.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock6.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock6.transform.parent = icon6.transform;
		lock6.gameObject.SetActive(locks[5]);

		icon7 = GameObject.Find("icon7").GetComponent<GUITexture>();
		icon7.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon7.transform.position = new Vector3(1.29f, 0.29f, 0.1f);
		icon7.transform.parent = sliderpage.transform;

		lock7 = GameObject.Find("lock7").GetComponent<GUITexture>();
		lock7.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock7.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock7.transform.parent = icon7.transform;
		lock7.gameObject.SetActive(locks[6]);

		icon8 = GameObject.Find("icon8").GetComponent<GUITexture>();
		icon8.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon8.transform.position = new Vector3(1.49f, 0.29f, 0.1f);
		icon8.transform.parent = sliderpage.transform;

		lock8 = GameObject.Find("lock8").GetComponent<GUITexture>();
		lock8.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock8.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock8.transform.parent = icon8.transform;
		lock8.gameObject.SetActive(locks[7]);
		
		icon9 = GameObject.Find("icon9").GetComponent<GUITexture>();
		icon9.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon9.transform.position = new Vector3(1.69f, 0.29f, 0.1f);
		icon9.transform.parent = sliderpage.transform;

		lock9 = GameObject.Find("lock9").GetComponent<GUITexture>();
		lock9.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock9.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock9.transform.parent = icon9.transform;
		lock9.gameObject.SetActive(locks[8]);
		
		icon10 = GameObject.Find("icon10").GetComponent<GUITexture>();
		icon10.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon10.transform.position = new Vector3(1.89f, 0.29f, 0.1f);
		icon10.transform.parent = sliderpage.transform;

		lock10 = GameObject.Find("lock10").GetComponent<GUITexture>();
		lock10.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock10.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock10.transform.parent = icon10.transform;
		lock10.gameObject.SetActive(locks[9]);
		
		icon11 = GameObject.Find("icon11").GetComponent<GUITexture>();
		icon11.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon11.transform.position = new Vector3(2.09f, 0.29f, 0.1f);
		icon11.transform.parent = sliderpage.transform;

		lock11 = GameObject.Find("lock11").GetComponent<GUITexture>();
		lock11.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock11.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock11.transform.parent = icon11.transform;
		lock11.gameObject.SetActive(locks[10]);
		
		icon12 = GameObject.Find("icon12").GetComponent<GUITexture>();
		icon12.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon12.transform.position = new Vector3(2.29f, 0.29f, 0.1f);
		icon12.transform.parent = sliderpage.transform;

		lock12 = GameObject.Find("lock12").GetComponent<GUITexture>();
		lock12.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock12.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock12.transform.parent = icon12.transform;
		lock12.gameObject.SetActive(locks[11]);
		
		icon13 = GameObject.Find("icon13").GetComponent<GUITexture>();
		icon13.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon13.transform.position = new Vector3(2.49f, 0.29f, 0.1f);
		icon13.transform.parent = sliderpage.transform;

		lock13 = GameObject.Find("lock13").GetComponent<GUITexture>();
		lock13.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock13.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock13.transform.parent = icon13.transform;
		lock13.gameObject.SetActive(locks[12]);
		
		icon14 = GameObject.Find("icon14").GetComponent<GUITexture>();
		icon14.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon14.transform.position = new Vector3(2.69f, 0.29f, 0.1f);
		icon14.transform.parent = sliderpage.transform;

		lock14 = GameObject.Find("lock14").GetComponent<GUITexture>();
		lock14.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock14.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock14.transform.parent = icon14.transform;
		lock14.gameObject.SetActive(locks[13]);
		
		icon15 = GameObject.Find("icon15").GetComponent<GUITexture>();
		icon15.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon15.transform.position = new Vector3(2.89f, 0.29f, 0.1f);
		icon15.transform.parent = sliderpage.transform;

		lock15 = GameObject.Find("lock15").GetComponent<GUITexture>();
		lock15.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock15.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock15.transform.parent = icon15.transform;
		lock15.gameObject.SetActive(locks[14]);
		
		icon16 = GameObject.Find("icon16").GetComponent<GUITexture>();
		icon16.pixelInset = new Rect(0, 0, Screen.width*0.2f, Screen.width*0.2f);
		icon16.transform.position = new Vector3(3.09f, 0.29f, 0.1f);
		icon16.transform.parent = sliderpage.transform;

		lock16 = GameObject.Find("lock16").GetComponent<GUITexture>();
		lock16.pixelInset = new Rect(0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock16.transform.position = new Vector3(0.1f, 0, 0.2f);
		lock16.transform.parent = icon16.transform;
		lock16.gameObject.SetActive(locks[15]);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Drag branch: the strip follows the pointer's change in x since the previous frame.
		if(mousedown){
			finx=Input.mousePosition.x;
			diff=finx-inix;
			// Resetting the reference point every frame makes diff a per-frame delta. That delta
			// is what both the speed and the tap test below use.
			inix=finx;
			// This converts pixels to position units. For example, a 40-pixel move left gives diff
			// -40 and outspeed -0.04, so a strip at -0.013 moves to -0.053.
			outspeed=diff*0.001f;
			sliderpos=sliderpage.transform.position; 
			sliderpos.x+=outspeed;
			// The strip is clamped between -2.38 and -0.013. A fling past either end stops at the
			// limit, but outspeed is not zeroed, so coasting keeps pushing against the clamp until
			// it decays.
			if(sliderpos.x<-2.38f){
				sliderpos.x=-2.38f;
			}
			if(sliderpos.x>-0.013f){
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;
			// Movement of more than 5 pixels in a single frame turns the press into a drag. Slower
			// movement across several frames keeps directclick true.
			if(diff>5f || diff<-5f){
				directclick=false;
			}
		}else{
			// Coast branch: after release, the last drag speed keeps moving the strip.
			sliderpos=sliderpage.transform.position; 
			// Speed decays by 10% each frame, so the decay depends on frame rate. A release at
			// 0.02 per frame adds 0.018, 0.0162, and so on, about 0.18 in total before it fades.
			outspeed*=0.9f;
			sliderpos.x+=outspeed;
			if(sliderpos.x<-2.38f){
				sliderpos.x=-2.38f;
			}
			if(sliderpos.x>-0.013f){
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;
		}
		// The release is handled before the press check, so a release and a new press in the same
		// frame end with the new press's state.
		if(Input.GetMouseButtonUp(0)){ //after mouse let mousedown=false
			directclick=false;
			mousedown=false;
			clickedon="none";
		}
		if(Input.GetMouseButtonDown(0)){ //only check colider here
			// This normalises pointer height to 0–1 of the screen. A drag can only start in the
			// band from 0.2 to 0.75, which contains the icon row at 0.29. Presses outside the band
			// still run the icon hit tests below.
			float ypp=Input.mousePosition.y/Screen.height;
			if(ypp>0.2f && ypp<0.75f){
				mousedown=true;
				inix=Input.mousePosition.x;
			}
			// GetScreenRect is in pixels, the same space as Input.mousePosition. Each test runs in
			// turn and overwrites clickedon, so where rects overlap the higher-numbered icon wins.
			// A press at viewport x 0.495 lands in both icon2 and icon3 and records icon3.
			if(icon1.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon1";
				directclick=true;
			}
			if(icon2.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon2";
				directclick=true;
			}
			if(icon3.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon3";
				directclick=true;
			}
			if(icon4.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon4";
				directclick=true;
			}
			if(icon5.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon5";
				directclick=true;
			}
			if(icon6.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon6";
				directclick=true;
			}
			if(icon7.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon7";
				directclick=true;
			}
			if(icon8.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon8";
				directclick=true;
			}
			if(icon9.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon9";
				directclick=true;
			}
			if(icon10.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon10";
				directclick=true;
			}
			if(icon11.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon11";
				directclick=true;
			}
			if(icon12.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon12";
				directclick=true;
			}
			if(icon13.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon13";
				directclick=true;
			}
			if(icon14.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon14";
				directclick=true;
			}
			if(icon15.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon15";
				directclick=true;
			}
			// The rects follow the icons' current scrolled positions, so the hit test always
			// matches what is drawn this frame.
			if(icon16.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon16";
				directclick=true;
			}
		}
	
	}
	/// <summary>
	/// Hides icons that are off screen and shows the rest, judged by each icon's world x. The
	/// position is the icon's left edge and the icon is 0.2 wide, so x below -0.2 means its right
	/// edge has passed the screen's left side, and x above 1 means its left edge has passed the
	/// right side. Only icons 1 to 12 are checked here.
	/// </summary>
	void hideUnnecessary(){
		if(icon1.transform.position.x<-0.2f || icon1.transform.position.x>1f){
			icon1.gameObject.SetActive(false);	
		}else{
			icon1.gameObject.SetActive(true);			
		}
		if(icon2.transform.position.x<-0.2f || icon2.transform.position.x>1f){
			icon2.gameObject.SetActive(false);	
		}else{
			icon2.gameObject.SetActive(true);			
		}
		if(icon3.transform.position.x<-0.2f || icon3.transform.position.x>1f){
			icon3.gameObject.SetActive(false);	
		}else{
			icon3.gameObject.SetActive(true);			
		}
		
		if(icon4.transform.position.x<-0.2f || icon4.transform.position.x>1f){
			icon4.gameObject.SetActive(false);	
		}else{
			icon4.gameObject.SetActive(true);			
		}
		
		if(icon5.transform.position.x<-0.2f || icon5.transform.position.x>1f){
			icon5.gameObject.SetActive(false);	
		}else{
			icon5.gameObject.SetActive(true);			
		}
		
		if(icon6.transform.position.x<-0.2f || icon6.transform.position.x>1f){
			icon6.gameObject.SetActive(false);	
		}else{
			icon6.gameObject.SetActive(true);			
		}
		
		if(icon7.transform.position.x<-0.2f || icon7.transform.position.x>1f){
			icon7.gameObject.SetActive(false);	
		}else{
			icon7.gameObject.SetActive(true);			
		}
		
		if(icon8.transform.position.x<-0.2f || icon8.transform.position.x>1f){
			icon8.gameObject.SetActive(false);	
		}else{
			icon8.gameObject.SetActive(true);			
		}
		// Icons 9 to 12 use 0 as the left limit instead of -0.2. These hide as soon as their left
		// edge leaves the screen, even while part of the icon is still visible.
		if(icon9.transform.position.x<0f || icon9.transform.position.x>1f){
			icon9.gameObject.SetActive(false);	
		}else{
			icon9.gameObject.SetActive(true);			
		}
		if(icon10.transform.position.x<0f || icon10.transform.position.x>1f){
			icon10.gameObject.SetActive(false);	
		}else{
			icon10.gameObject.SetActive(true);			
		}
		
		if(icon11.transform.position.x<0f || icon11.transform.position.x>1f){
			icon11.gameObject.SetActive(false);	
		}else{
			icon11.gameObject.SetActive(true);			
		}
		
		if(icon12.transform.position.x<0f || icon12.transform.position.x>1f){
			icon12.gameObject.SetActive(false);	
		}else{
			icon12.gameObject.SetActive(true);			
		}
		
	}
}
