/*
 * Watches the rider body's trigger contacts to decide between level completion and crash, and
 * publishes the result through static flags that other scripts read. Touching either end marker
 * sets the completion flags. After three seconds it runs one of three completion routines, chosen
 * by the loaded scene and the daily mode flag. Most other contacts mark the motorcycle as crashed
 * once and count it. Start resets the statics and stores the instance in mee.
 */
using UnityEngine;
public class BodyTriggerCs : MonoBehaviour 
{
	public static bool EditorlevelComplete ;
	public static bool finish ;
	bool nextLevel;
	public static BodyTriggerCs mee;
	public static bool UserCreatedLevelComple = false;
  public static bool Islevelcompleted=false;

	GameObject coinEffectObject;
	void Start () 
	{
		  // Statics keep their values across scene loads, so Start clears them for each new run.
		  Islevelcompleted=false;
		finish = false;
		EditorlevelComplete = false;
		mee = this;

		coinEffectObject = GameObject.Find ("coinParticlesEffect");
	
	

	}
	
	
	
	void OnTriggerEnter (Collider obj) {
		print (obj.name + "  +++ lvl complete??");
		if(obj.name=="LevelComplete_End" || obj.name =="LevelComplete_End1"){
			print ("lvl complete??");
			Islevelcompleted=true;
			if(Application.loadedLevelName != "LEVEL_USERS")
			{
				print ("LevelCompleted");
				
				EditorlevelComplete=true;
				// Invoke finds its target by method name, so renaming Levelcomplete,
				// Dailymodecompleted or Downloadedlevel stops these delayed calls without an
				// error.
				Invoke("Levelcomplete",3f);
			}
			else if(Application.loadedLevelName =="LEVEL_USERS")
			{
				UserCreatedLevelComple = true;
				#region

				print(Menu.Isdialymode + " is dailymode");
		 	 if(Menu.Isdialymode)
				            {
					 			Invoke("Dailymodecompleted",3f);
				 	 		}
						 else 
	 						{	
								Invoke("Downloadedlevel",3f);
							}
				



				#endregion
			}
		}
		// A Finish-tagged contact only takes input away if no crash has happened yet, and it skips
		// the crash check in the else branch.
		if (obj.tag == "Finish" && !Motorcycle_Controller.crash)
		{			
			
			finish = true;
		
			Motorcycle_Controller.isControllable = false;
			
		}
		else
		{
			// The crash flag is set at most once, and contacts after an editor-level completion
			// are not counted; Leveltarget.count goes up by one for each crash.
			if (!Motorcycle_Controller.crash && !EditorlevelComplete)
			{	
				if(obj.gameObject.tag != "Coin" && obj.name != "Head001" && obj.name != "Spine003" && obj.name != "LeftArm001" && obj.name != "Savepoint1" && obj.name != "RightArm001" && obj.tag!="Inventory" && obj.tag!="Savepoint1")
				{
					Motorcycle_Controller.crash = true;
					Leveltarget.count ++;
					print ("Now Crash :: "+obj.name);
				}
			}
		}
	}

	public void Levelcomplete()
	{
		print ("tut completed 111  " + TutorialCheck.inTutorialMoode);
		// In normal play this shows the completion panel's GUI textures and hides the on-screen
		// controls; in the tutorial it slides in the completion image and the create-level button
		// instead.
		if (!TutorialCheck.inTutorialMoode) {
			MainView.mee.NewlevelCompletesetup.SetActive (true);
			foreach (Transform Controls in MainView.mee.NewlevelCompletesetup.transform) {
				(Controls.GetComponent<GUITexture> ()).enabled = true;
			}

			foreach (Transform Controls in (GameObject.Find ("Controls")).transform) {
				(Controls.GetComponent<GUITexture> ()).enabled = false;
			}
		} 
		else {

			// GUITexture objects are placed in viewport coordinates, so these y targets are
			// fractions of the screen height.
			iTween.MoveTo(GameObject.Find("tutorcompleteimage").gameObject,iTween.Hash("y",0.352613,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("createlvlyes").gameObject,iTween.Hash("y",0.26,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("createAlpha").gameObject,iTween.Hash("alpha",0.3,"time",1,"delay",0.5,"easetype","easeOutExpo"));
			
		}
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}	

	/// <summary>
	/// This only acts in TutorialScene once the create-level button exists. A click inside its
	/// screen rect leaves tutorial and test mode and sends the Loading scene to LevelEditor through
	/// loading.levelname.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		if (Application.loadedLevelName == "TutorialScene") 
		{
			if(GameObject.Find("createlvlyes"))
			{
				if ((GameObject.Find ("createlvlyes").GetComponent<GUITexture> ().GetScreenRect ().Contains (pos))) 
				{

					TutorialCheck.inTutorialMoode=false;
					MainView.nowinTestMode=false;
					EditorlevelComplete=false;
					loading.levelname = "LevelEditor";
					Application.LoadLevel("Loading");
				}
			}
		}
	}

	public void Dailymodecompleted()
	{
		// The daily challenge flag is set before the result scene loads.
		LevelParser.dialychallenge=true;
		Application.LoadLevel("Userlevelcomplete");
	}

	public void Downloadedlevel(){
		print ("BodyTrigger Downloadedlevel existing complete");
		MainView.mee.NewlevelCompletesetup.SetActive(true);
		// Camera following is switched off and the camera is placed at the origin while the
		// completion panel is shown.
		GameObject.Find("Main Camera").GetComponent<SmoothFollowCs>().enabled=false;
		GameObject.Find("Main Camera").transform.position=Vector3.zero;
		foreach (Transform Controls in GameObject.Find("Controls").transform)
		{
			Controls.GetComponent<GUITexture>().enabled=false;
		}
	}

}
