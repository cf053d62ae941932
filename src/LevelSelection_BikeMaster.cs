/*
 * Runs the level-selection page, keeping the shown level in the static M_currentLevel. Open reads
 * the selected world's unlocked count from PlayerPrefManager, sets the back and forward buttons
 * and the lock overlay, then triggers ad actions. NextClick and PrevClick step the level, and two
 * iTween value tweens drain and then refill PlayBtnn's fill through UpdateText. Compledd runs when
 * the refill ends and restores the label and lock state. OpenUpgrade passes an unlocked level on
 * through SelectedLevel, or asks AdManager to buy an item for a locked one.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelection_BikeMaster : MonoBehaviour {
	
	
	
	
	public Menu_BikeMaster menuScriptRef;
	public UpgradePage_BikeMaster upgradeScriptRef;
	public SelectWorld_BM worldSelectionRef;
	public RateUs_BM rateScriptRef;
	public GameObject[] objs;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	
	
	public Image title;
	public Sprite [] titleImgs;
	public Image PlayBtnn;
	
	int levelsUnlocked = 1;
	
	float moveValue = 100;
	
	
	public static int M_currentLevel = 1;
	public static int SelectedLevel;
	public static LevelSelection_BikeMaster mee;
	public Text LevlNumb_txt;
	public GameObject LockBtn;
	public Button[] nxtBtnns;
	// GameController counts world 2's unlocked levels under their own key.
	string unlockedKey { get { return SelectWorld_BM.selectedWorld == 2 ? PlayerPrefManager.levels_Wb_Unlocked : PlayerPrefManager.levels_Wa_Unlocked; } }
	void Start () {
		// Start stores this instance in the static mee, replacing any earlier one.
		mee = this;
	}
	
	public void showrating(){
		Debug.Log ("showrate");
	}
	
	public void Open(){
		
		foreach(GameObject go in objs)
			go.SetActive (true);
		
		// The page starts at the highest level unlocked in the selected world.
		M_currentLevel = PlayerPrefManager.getIntVal (unlockedKey, 1);
		
		// objectsType1[2] is hidden once the world has 15 or more unlocked levels; worlds other
		// than 1 and 2 leave it as it is.
		if (SelectWorld_BM.selectedWorld == 1) {
			if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1) >= 15) {
				objectsType1[2].SetActive(false);
			}
		}else if(SelectWorld_BM.selectedWorld == 2){
			if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wb_Unlocked,1) >= 15) {
				objectsType1[2].SetActive(false);
			}
		}
		// nxtBtnns[0] steps back and nxtBtnns[1] steps forward; both are enabled first and then
		// disabled at the 1 and 15 ends. Example: 15 unlocked opens on level 15, so only back
		// stays usable.
		nxtBtnns [0].interactable = true;
		nxtBtnns [1].interactable = true;
		if (M_currentLevel == 1) {
			nxtBtnns [0].interactable = false;
		}
		if (M_currentLevel >= 15) {
			nxtBtnns [1].interactable = false;
		}
		// M_currentLevel was just read from this same key, so on opening the overlay is hidden.
		if (PlayerPrefManager.getIntVal (unlockedKey, 1) >= M_currentLevel) {
			LockBtn.SetActive (false);
		}else{
			LockBtn.SetActive (true);
		}
		LevlNumb_txt.text = "LEVEL "+M_currentLevel;
		if (PlayerPrefManager.getIntVal (unlockedKey, 1) >= M_currentLevel) {
			LockBtn.SetActive (false);
		}else{
			LockBtn.SetActive (true);
		}
		// The ad actions get LevelsManager.levelToLoad, not M_currentLevel.
		AdManager.instance.RunActions (AdManager.PageType.LvlSelection, LevelsManager.levelToLoad, 0);
	}
	
	public void NextClick(){
		// The first tween runs 1 to 0 over 0.2 s; the second waits 0.3 s, runs 0 to 1, and then
		// calls Compledd, so the label stays empty until the refill ends.
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0,"easetype",iTween.EaseType.linear, "time", 0.2f, "onupdate", "UpdateText"));
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1,"easetype",iTween.EaseType.linear, "time", 0.2f,"delay",0.3f, "onupdate", "UpdateText","oncomplete","Compledd"));
		// The step has no clamp of its own; staying at or below 15 depends on nxtBtnns[1] being
		// disabled once 15 is reached.
		M_currentLevel ++;
		LevlNumb_txt.text = string.Empty;
		LockBtn.SetActive (false);
		nxtBtnns [0].interactable = true;
		if (M_currentLevel == 15) {
			nxtBtnns [1].interactable = false;
		}

	}
	
	public void PrevClick(){
		LockBtn.SetActive (false);
	
		iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0,"easetype",iTween.EaseType.linear, "time", 0.2f, "onupdate", "UpdateText"));
		iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1,"easetype",iTween.EaseType.linear, "time", 0.2f,"delay",0.3f, "onupdate", "UpdateText","oncomplete","Compledd"));
	
		// Staying at or above 1 depends on nxtBtnns[0] being disabled once 1 is reached.
		M_currentLevel --;
		LevlNumb_txt.text = string.Empty;
		nxtBtnns [1].interactable = true;
		if (M_currentLevel == 1) {
			nxtBtnns [0].interactable = false;
		}
	}
	/// <summary>
	/// Called as the iTween oncomplete and directly by unlockalllevels.
	/// </summary>
	void Compledd(){
		LevlNumb_txt.text = "LEVEL "+M_currentLevel;
		if (PlayerPrefManager.getIntVal (unlockedKey, 1) >= M_currentLevel) {
			LockBtn.SetActive (false);
		}else{
			LockBtn.SetActive (true);
		}
	}
	/// <summary>
	/// Gets the tweened value between 0 and 1 and uses it as the play button image's fill amount.
	/// </summary>
	void UpdateText(float val){
		PlayBtnn.fillAmount = val;
	}
	
	/// <summary>
	/// Each time the page enables, type1 objects slide in from 100 units above, type2 from 100
	/// below, and type3 fade in from zero alpha over 0.5 s.
	/// </summary>
	void OnEnable(){
		
		foreach(GameObject go in objectsType1)
			iTween.MoveFrom (go, iTween.Hash ("y",go.transform.position.y + moveValue, "time",1));
		
		foreach(GameObject go in objectsType2)
			iTween.MoveFrom (go, iTween.Hash ("y",go.transform.position.y - moveValue, "time",1));
		
		foreach(GameObject go in objectsType3)
			iTween.FadeFrom (go, iTween.Hash ("a",0, "time",0.5f));

		DailyChallangePage_BM.isDailyChalLevelPlaying  = false;
	}
	
	public void Close(){
		
		foreach(GameObject go in objs)
			go.SetActive (false);
		
	}
	public void OpenWorldSelection(){
		Close ();
		worldSelectionRef.Open ();
	}
	
	
	public void OpenMenu(){
		Close ();
		menuScriptRef.Open (0);
	}
	
	public void StoreLevlsunlock(){
		Debug.Log ("unlock levels..");
	}
	
	public void unlockalllevels(){
		
		// Both worlds' keys get 15, so Compledd then hides the overlay for any level up to 15.
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wa_Unlocked, 15);
		PlayerPrefManager.setIntVal (PlayerPrefManager.levels_Wb_Unlocked, 15);
		
		objectsType1[2].gameObject.SetActive (false);
		Compledd ();
	}
	
	public void OpenUpgrade(){

		Debug.Log ("SelectedLevel "+M_currentLevel+ " stats "+ PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked,1));
		
		// Only an unlocked level reaches the upgrade page. The upgrade object is activated before
		// its Open is called; a locked level instead goes to AdManager.BuyItem with item 2.
		if(PlayerPrefManager.getIntVal (unlockedKey,1) >= M_currentLevel){
			SelectedLevel = M_currentLevel;
			Close ();
			upgradeScriptRef.gameObject.SetActive (true);
			upgradeScriptRef.Open ();
		}else {
			AdManager.instance.BuyItem(2, true, gameObject);
		}
	}
	
	
	
}
