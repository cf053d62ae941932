/*
 * Ends a run of a user-made level, either in the level editor or in the user-levels scene, and
 * offers the buttons shown afterwards. Other code calls the static NotifyLevelFail and
 * NotifyLevelComplete, which raise static events. The enabled instance handles those events in
 * levelFailed and levelCompleted. OnEnable subscribes and resets the completed and failed flags it
 * shares with GameController, and OnDisable unsubscribes. On completion the level progress and the
 * stored total score advance, effects and sounds play, and the complete panel opens after a delay.
 * In the editor scene the level is also saved on the device through LevelParser.
 */
using UnityEngine;
using System.Collections;

public class LevelEditorController : MonoBehaviour
{	
	public LevelFail_BikeMaster lvlFialScriptRef;
	public LevelComplte_BikeMaster lvlCompleteScriptRef;
	public Pause_BikeMaster pauseScriptRef;
	public publishPop_BM publishScriptRef;
	public oneTimeShare onetimeRef;
	/// <summary>
	/// Set in Start; LevelParser reaches the editor through it to show the published code.
	/// </summary>
	public static LevelEditorController instance;
	public GameObject GameOver;
	public UnityEngine.UI.Text[] summaryTxts;
	/// <summary>
	/// Not read or written by the code shown here.
	/// </summary>
	int flips;
	/// <summary>
	/// Set by DisplaySummary and added to the stored total in levelCompleted.
	/// </summary>
	int LvlScore;


	public static int TotalScore = 0;
	/// <summary>
	/// Thirty values, rising by 500 from 1000 to 15500.
	/// </summary>
	public static int[] fixedscores = new int[]{1000,1500,2000,
	2500,3000,3500,
	4000,4500,5000,
	5500,6000,6500,
	7000,7500,8000,
	8500,9000,9500,
	10000,10500,11000,
	11500,12000,12500,
	13000,13500,14000,
	14500,15000,15500};
	
	/// <summary>
	/// The same thirty values as fixedscores, held in a separate array.
	/// </summary>
	public static int[] levelscores = new int[]{1000,1500,2000,
												2500,3000,3500,
												4000,4500,5000,
												5500,6000,6500,
												7000,7500,8000,
												8500,9000,9500,
												10000,10500,11000,
												11500,12000,12500,
												13000,13500,14000,
												14500,15000,15500};
	
	
	public static int starsCollected = 0;
	public static Vector3 savepoint=Vector3.one;
	/// <summary>
	/// Set by StopCamera. LevelFinishTrigger checks it so the finish line reports only once per
	/// run.
	/// </summary>
	public static bool isLevelCompleted = false;

	void Start()
	{		
		instance = this;			
	}

	void OnApplicationPause()
	{
		// Opens the pause panel only while a run is still live. pauseScriptRef may be left unset,
		// and then nothing opens.
		if(!isLevelCompleted && !GameController.isLevelFailed)
		{
			if (pauseScriptRef)
				pauseScriptRef.Open();
		}
	}

	public delegate void LevelFail();
	public delegate void LevelComplete();
	public static event LevelFail levelFailEvent;
	public static event LevelComplete levelCompleteEvent;
	/// <summary>
	/// The flags are static and carry over between scenes, so each enable resets them to start a
	/// live run.
	/// </summary>
	void OnEnable()
	{
		levelFailEvent 		+= levelFailed;
		levelCompleteEvent 	+= levelCompleted;
		isLevelCompleted = false;
		GameController.isLevelCompleted = false;
		GameController.isLevelFailed 	= false;

	}
	
	void OnDisable()
	{
		levelFailEvent 		-= levelFailed;
		levelCompleteEvent 	-= levelCompleted;
	}


	void levelFailed()
	{
		Debug.Log ("-- level failed");
		// In the editor scene a failed test run clears the bike and returns to edit mode instead
		// of showing the fail panel.
		if(Application.loadedLevelName != "LEVEL_USERS")	
		{
			RBike.obj.ClearBikeSet();
			MainView.mee.gotoEditScene();
		}
		else
		{
		lvlFialScriptRef.Open();
		}
		if(SoundManager.obj){
		SoundManager.obj.StopBgM();
		SoundManager.obj.PlaySource1Clip(1, 0.5f);	
		SoundManager.obj.stopBikeSound();			
		}
		
		// Set last. OnApplicationPause reads it, and so does GameController's own state.
		GameController.isLevelFailed = true;	
	}
	
	void failRunActions()
	{         

	}
	
	
	void levelCompleted()
	{  
		Debug.Log("editor complete.... " + SliderControlVertical.levelboardopened);
		// Progress advances only when the level was opened from the level board and is at or past
		// the stored count. For example, with a stored 3 and level 3 played, the count becomes 4
		// and is saved; replaying level 2 leaves it at 3.
		if(SliderControlVertical.currentlevel_editor >= PlayerPrefManager.getIntVal(PlayerPrefManager.Editor_levelsplayed,1) 
			&& SliderControlVertical.levelboardopened)
		{
			SliderControlVertical.currentlevel_editor++;
			PlayerPrefManager.setIntVal(PlayerPrefManager.Editor_levelsplayed,SliderControlVertical.currentlevel_editor);
			// Cleared so a second completion of the same run cannot advance the count again.
			SliderControlVertical.levelboardopened = false;
		}
		if(Application.loadedLevelName == "LEVEL_USERS")
		{
			DisplaySummary();
		}
		TotalScore = (PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0));

		// LvlScore is only set in DisplaySummary just above, for user levels, so the saved total
		// is the one shown; an editor test run adds nothing.
		TotalScore += LvlScore;		
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore,TotalScore);		

		if(SoundManager.obj){
			SoundManager.obj.StopBgM();
			SoundManager.obj.PlaySource1Clip(0, 1);
		}
		
		// The panel opens 1.5 seconds later, which leaves time for the effects started below.
		lvlCompleteScriptRef.Invoke("Open",1.5f);
		StartCoroutine(showLevelCompAnim());
		if(SoundManager.obj)
		{
			SoundManager.obj.PlaySource3Clip(0,0," no char sound");
		}
		// Marks the run complete, which stops any further finish-line reports.
		StopCamera();
		
		Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));
		
		// In the editor scene a completed test run saves the level on the device through
		// LevelParser.
		if(Application.loadedLevelName == "LevelEditor" && LevelParser.mee)
		{
		LevelParser.mee.saveToServer(true);
		}
	}
	
	void RunActionsLC()
	{				

	}
	
	void DisplaySummary()
	{
		// The int overload of Random.Range excludes its upper bound, so the score is 100 to 499.
		// summaryTxts needs at least three entries.
		LvlScore = UnityEngine.Random.Range(100,500);
		summaryTxts[0].text =   "Level Score :   "+LvlScore;
		summaryTxts[1].text =   "FLips :    0";
		
		// Shows the stored total plus this score. For example, a stored 2000 and a score of 250
		// show 2250, the same value levelCompleted then saves.
		summaryTxts[2].text =   "Total Score :   "+(PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore,0)+LvlScore);
	}
	
	void StopCamera()
	{
		isLevelCompleted = true;		
		
		GameController.isLevelCompleted   = true;
	}
	/// <summary>
	/// Written by NotifyLevelComplete before it raises the event, and read by showLevelCompAnim.
	/// </summary>
	static Vector3 lcEffectsPos = Vector3.zero;
	public static void NotifyLevelFail()
	{
		Debug.Log("Notifying level fail.. in level editor " + Application.loadedLevelName);
		levelFailEvent();	
	}
	public static void NotifyLevelComplete(Vector3 position)
	{
		lcEffectsPos = position;
		Debug.Log("pos to celebrate");
		levelCompleteEvent();
	}

	float[] effectXOffsets = new float[]{3,1.5f,0,3,1.5f,0};
	IEnumerator showLevelCompAnim()
	{
		GameObject effect = Instantiate(GameEffectsControler.instance.particleSystems[0]);
		// Subtracting (3,-3,0) puts the first effect 3 units left of the finish point and 3 units
		// above it.
		effect.transform.position = lcEffectsPos - new Vector3(effectXOffsets[0],-3,0);
		// The loop uses the first three offsets, 3, 1.5 and 0 to the left, with half a second
		// between effects. EndParticleEffects needs at least three entries.
		for(int i=0;i<3;i++)
		{
		effect = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);
		
		effect.transform.position = lcEffectsPos - new Vector3(effectXOffsets[i],0,0);
		
		yield return new WaitForSeconds(0.5f);
		}
	}
	
	public void moreGames()
	{
		AdManager.instance.ShowMoreGames();
	}			

	public void GoHome()
	{
		loading.LoadTheLevel("2StuntmasterMenu");
	}

	public void CheckBack()
	{	
		// Does nothing while LevelParser's loading screen is up. In test mode it also does
		// nothing; otherwise it returns to page 2 of the menu scene.
		if(LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf)return;
		if(MainView.nowinTestMode)
		{
		}
		else
		{
			AllMenuController_BikeMaster.startwithPage=2;
			loading.LoadTheLevel("2StuntmasterMenu");
		}
	}


	/// <summary>
	/// Called by LevelParser once an upload succeeds, with the level's id as the code.
	/// </summary>
	public void ShowPublish(string code)
	{
		publishScriptRef.Open();
		publishScriptRef.ShowPublishedCode(code);
	}

	public void Continue_UserLevel()
	{
		AllMenuController_BikeMaster.startwithPage=2;
		loading.LoadTheLevel("2StuntmasterMenu");
	}
	
}
