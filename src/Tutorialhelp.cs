/*
 * Runs a step-by-step tutorial over the level editor UI. Awake hides the help panel, registers Obj
 * and, while the static HelpMode is on, resets Helpcount. Start then schedules three steps:
 * locking the buttons and showing the first hint, leaving only the inventory object buttons
 * clickable, and disabling the inventory scroll. Nexthelp turns the current Helpcount into a hint
 * number and a position held in static fields, and CallAfterDlay passes them to ShowHelp half a
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorialhelp : MonoBehaviour {
	public static bool HelpMode=true;

	public GameObject Objlistpar;
	public GameObject Themeslistpar;
    public GameObject Inventorybtn;
    public GameObject Themebtn;
	public GameObject Scorebar;
	public GameObject Inventorylist;
    public GameObject Snapbtn;
    public GameObject Themesbtn;
	public GameObject Endpointbtn;
	public GameObject Startpointbtn;
    public GameObject Testlevelbtn;
    public InventoryList _Inventlist;
    public MainView _mainview;


	public static int Helpcount;
	public static Tutorialhelp Obj;

	public GameObject Help_images;
	public GameObject HelpHolder;

	public GameObject Arrow;
	public GameObject okBtn;

	public static	int HelpNum;
	public string Allimages="***********imgs****";
    public static int Xpos;
    public static int Ypos;
	// Use this for initialization
	void Awake(){
	
		HelpHolder.SetActive(false);
		Obj=this;
		if(HelpMode){
			Helpcount=0;
		}
	}
	void Start () {
		if(HelpMode){
			Help_images.SetActive(false);
			Invoke("Disablescrollbar",2);
			Invoke("Disableallbtns",1);
			Invoke("Checknow",1);
		}

	}
	public void Nexthelp(){
        Debug.Log("help count " + Helpcount);
		// Counts outside 1 to 8 do nothing, and cases 1 and 7 only hide the panel.
		switch(Helpcount){
		case 1:
			HelpHolder.SetActive(false);
			break;
		case 2:
			HelpHolder.SetActive(false);
			HelpNum=2;
            Xpos = -401;
            Ypos = 119;
            Invoke("CallAfterDlay", 0.5f);
			break;
		// This step shows at once with direction 4, so the image keeps the position set in step 2
		// and no arrow appears.
		case 3:
            HelpNum = 2;
            Xpos = -383;
            Ypos = 107;
            ShowHelp(HelpNum,0,0,4);
			break;
		// Steps 4 and 5 reuse the Xpos and Ypos left by step 3.
		case 4:
			HelpNum=3;
            Invoke("CallAfterDlay", 0.5f);
			break;
		case 5:
			HelpNum=4;
            Invoke("CallAfterDlay", 0.5f);
			break;
		case 6:
            HelpNum = 5;
            Xpos = 0;
            Ypos = 0;
            Invoke("CallAfterDlay", 0.5f);
			break;
		case 7:
			HelpNum=6;
			HelpHolder.SetActive(false);
			break;
		case 8:
			HelpNum=7;
            Invoke("CallAfterDlay", 0.5f);
			okBtn.SetActive(true);
			break;
        
		}
	}
    void CallAfterDlay()
    {
        ShowHelp(HelpNum, Xpos, Ypos, 5);
    }

    public void gotoEditor()
    {
        // The static value is set before the scene load, so it is still there when the menu scene
        // starts.
        AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("2StuntmasterMenu");
    }
	/// <summary>
	/// HelpNum counts from 1, so HelpNum 2 shows tutImages[1]. The arrow is placed at xpos, ypos
	/// and hidden. Directions 0 to 3 turn it to 180, 90, 0 or 270 degrees and show it, and any
	/// other value leaves it hidden. Direction 5 also moves the help image to xpos, ypos.
	/// </summary>
	public void ShowHelp(int HelpNum, float xpos=0f,float ypos=0f, int direction=4){
		HelpHolder.SetActive(true);


        Help_images.GetComponent<Image>().sprite = Help_images.GetComponent<TutSprite>().tutImages[HelpNum - 1];
        Help_images.SetActive (true);
		Arrow.transform.localPosition=new Vector3(xpos,ypos,0);
		Arrow.SetActive(false);

        if (direction == 5)
        {
            Help_images.transform.localPosition = new Vector3 (xpos, ypos, 0);
        }
		switch(direction){
		case 0:
			Arrow.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow.SetActive(true);
			break;
		case 1:
			Arrow.transform.localEulerAngles=new Vector3(0,0,90);
			Arrow.SetActive(true);
			break;
		case 2:
			Arrow.transform.localEulerAngles=new Vector3(0,0,0);
			Arrow.SetActive(true);
			break;
		case 3:
			Arrow.transform.localEulerAngles=new Vector3(0,0,270);
			Arrow.SetActive(true);
			break;
		case 4:
			Arrow.SetActive(false);
			break;


		}
	
	
	}
	/// <summary>
	/// In help mode this runs 1 s after Start. It locks the main buttons and the InventoryObj
	/// entries, then shows hint 1 at (-579, 72) with the arrow turned 180 degrees.
	/// </summary>
	public void Disableallbtns(){
		Inventorybtn.GetComponent<Button>().enabled=false;
        Snapbtn.GetComponent<Button>().enabled = false;
        Themebtn.GetComponent<Button>().enabled=false;
		Endpointbtn.GetComponent<Button>().enabled=false;
        Testlevelbtn.GetComponent<Button>().enabled = false;
		foreach(Transform enablelistobj in Objlistpar.transform){
			if(enablelistobj.name=="InventoryObj"){
				enablelistobj.GetComponent<Button>().enabled=false;
			}
		}
        ShowHelp(1, -579, 72, 0);
	}
	void Checknow(){
		// Leaves only the InventoryObj children of Objlistpar clickable and turns off every other
		// child's button.
		foreach(Transform enablelistobj in Objlistpar.transform){
			if(enablelistobj.name=="InventoryObj"){
				enablelistobj.GetComponent<Button>().enabled=true;
			}
			else{
				enablelistobj.GetComponent<Button>().enabled=false;
			}
		}
	}
	void	Disablescrollbar(){
		Inventorylist.GetComponent<ScrollRect>().enabled=false;
	}
	public void Disableobjbutton(){
		foreach(Transform enablelistobj in Objlistpar.transform){
			if(enablelistobj.name=="InventoryObj"){
				enablelistobj.GetComponent<Button>().enabled=false;
			}
		}
		Inventorybtn.GetComponent<Button>().enabled=false;
	}
	public void Enableendpoint(){
		Endpointbtn.GetComponent<Button>().enabled=true;
	}
	/// <summary>
	/// Only enables the end point button.
	/// </summary>
	public void HideRTController(){

		Enableendpoint();

	}
	public void DisbleStartPoint(){
		Startpointbtn.GetComponent<Button>().enabled=false;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
