/*
 * Runs the upgrade page's entry and exit: opening sets the camera to a fixed view, raises the
 * bike, lets it orbit and hands the current bike to UpgradeController_BM, and closing undoes those
 * changes. Each enable slides two groups of parts in from rest positions recorded in Awake, and a
 * second later checks the saved bike flags to hide an unlock button. Category changes move the
 * camera to a matching view. Starting a level goes through the controller's lock and purchase
 * check first.
 */
using UnityEngine;

public class UpgradePage_BikeMaster : MonoBehaviour
{
	public LevelSelection_BikeMaster lvlSelctionScript;
	public Menu_BikeMaster menuScriptRef;
	public UpgradeController_BM upgradeCtrScriptRef;
	public GameObject[] objectsType1;	// move front
	public GameObject[] objectsType2; // move back
	public Transform upgradeCamPos;
	public Transform trouserCamPos;
	public Transform pantCamPos;
	public Transform helmetPos;
	public GameObject bikeObjectRef;
	public GameObject set2;
	public GameObject set3;
	public GameObject bikeUpgradeEffect;

	/// <summary>
	/// Being static, the count of page openings is shared and lasts across scene loads.
	/// </summary>
	public static int bikeUpgradeVisits;
	public static UpgradePage_BikeMaster instance;

	private float moveValue = 150f;
	private Vector3 targPos = Vector3.zero;
	private Vector3 targRotation = Vector3.zero;
	// Rest places of the sliding parts, taken before the first intro moves them.
	private Vector3[] restPos1, restPos2;

	void OnEnable()
	{
		// A page closed mid-intro is put back at rest first, so the new intro ends there.
		for (int i = 0; i < objectsType1.Length; i++) objectsType1[i].transform.localPosition = restPos1[i];
		for (int i = 0; i < objectsType2.Length; i++) objectsType2[i].transform.localPosition = restPos2[i];
		// Type 1 parts drop in from 150 units above and type 2 parts rise from 150 below, both
		// over 1.5 s.
		foreach (GameObject item in objectsType1) {
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y + moveValue, "time", 1.5f, "delay", 0f));
		}
		foreach (GameObject item in objectsType2) {
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y - moveValue, "time", 1.5f, "delay", 0f));
		}
		bikeUpgradeVisits++;
		Invoke ("HideUnlockBtn", 1f);
	}
	void Awake()
	{
		instance= this;
		restPos1 = System.Array.ConvertAll (objectsType1, o => o.transform.localPosition);
		restPos2 = System.Array.ConvertAll (objectsType2, o => o.transform.localPosition);
		// The page stays hidden until Open; OnEnable relies on the rest positions recorded just
		// above.
		gameObject.SetActive(false);
	}
	public void Close()	// close upgrade  panel
	{
		gameObject.SetActive (false);	
		menuScriptRef.menuSet.SetActive(false);
		Camera.main.GetComponent<Animator> ().enabled = true;
		Camera.main.transform.position=new Vector3(0f,2f,0f);
		Camera.main.transform.rotation= Quaternion.identity;
		bikeObjectRef.GetComponent<ObjectOrbitRotator>().enabled=false;
		Vector3 pos=bikeObjectRef.transform.localPosition;
		pos.y=0.07f;
		bikeObjectRef.transform.localPosition=pos;
		set2.SetActive (false);
		bikeObjectRef.transform.rotation = Quaternion.identity;
	}
	public void Open()	// open upgrade panel
	{
		gameObject.SetActive (true);

		Debug.Log ("Open Upgrade Page "+ this.GetComponent<UpgradeController_BM>().bikeUpgradeRef.current_bikeMenu );
		menuScriptRef.menuSet.SetActive(true);
		// The Animator is turned off so it does not drive the fixed view set next; Close turns it
		// back on.
		Camera.main.GetComponent<Animator> ().enabled = false;
		Camera.main.transform.position=upgradeCamPos.position;
		Camera.main.transform.rotation= upgradeCamPos.rotation;
		bikeObjectRef.GetComponent<ObjectOrbitRotator>().enabled=true;
		Vector3 pos=bikeObjectRef.transform.localPosition;
		pos.y=0.8f;
		bikeObjectRef.transform.localPosition=pos;
		set2.SetActive (true);
		// Re-picking the saved bike refreshes the preview and price display for whichever category
		// the controller has loaded.
		this.GetComponent<UpgradeController_BM> ().chooseItem (this.GetComponent<UpgradeController_BM> ().bikeUpgradeRef.current_bikeMenu);
		this.GetComponent<UpgradeController_BM> ().CheckPNBtnsStatus ();

		AdManager.instance.RunActions (AdManager.PageType.Upgrade,LevelsManager.levelToLoad,0);
		
	}
	public void OpenLvlSelection()
	{
		Close ();
		lvlSelctionScript.Open ();

	}

	/// <summary>
	/// Returns true only when every bike's lock entry except the last is 0, whatever category is loaded.
	/// </summary>
	bool CheckBikeUnlocks()
	{


		// Read from the saved bikes, as the page may have another category loaded (it opens on Pack).
		int[] bikesLocks = PlayerPrefManager.getIntArrayVal (PlayerPrefManager.bikesUnlocked, 1, 10);
		bool returnVal = true;

		for (int i = 1; i < bikesLocks.Length; i++)
		{
			if (bikesLocks [i - 1] == 0)
			{
				if (returnVal)
				{
					returnVal = true;
				}
				bikesLocks [i - 1] = 0;
				PlayerPrefManager.setIntArrayVal (PlayerPrefManager.bikesUnlocked, bikesLocks);
			}
			else
			{
				
				returnVal = false;
			}
		}
		Debug.Log ("key : " + returnVal);
		return returnVal;
	}

	public void StoreUnlockBikes()
	{

	}

	public void UnlockBikes()
	{
		Debug.Log ("unlock bikesss ");
		UpgradeController_BM.mee.unlockAll_bikeyes ();
		// The flag is saved so that HideUnlockBtn repeats the unlock on later visits.
		PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
	}

	public void HideUnlockBtn()
	{
			if (PlayerPrefs.GetString (PlayerPrefManager.AllbikesDone) == "true")
			{
				UnlockBikes ();

			}

			// The third type 2 part is hidden once every bike except the last is unlocked.
			if (CheckBikeUnlocks ()) {
				objectsType2 [2].gameObject.SetActive (false);
			}
	}

	/// <summary>
	/// In single player a locked item blocks the start, though isItemLocked first buys it when
	/// coins allow. The level index is SelectedLevel minus one, so level 3 loads index 2.
	/// </summary>
	public void GotoLevel()	// goto gameplay level
	{
		if(!Menu_BikeMaster.IsMultiPlayer)
		if (upgradeCtrScriptRef.isItemLocked()) {
			return;
		}

		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel -1;
		loading.LoadTheLevel("1GamePlay");

	}

	public void GotoLvlFromWC()	// goto gameplay level
	{
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel -1;
		loading.LoadTheLevel("1GamePlay");
	}

	/// <summary>
	/// Jersey, helmet and pants (1, 2, 3) have their own views; bike, pack or any other index uses
	/// the main upgrade view. The camera tweens are stopped first so that a quick second tap
	/// retargets from where the camera is.
	/// </summary>
	public void moveCamTo(int categoryIndex)
	{
		if (categoryIndex == 1) {
			targPos = trouserCamPos.position;
			targRotation = trouserCamPos.rotation.eulerAngles;
		}
		else if(categoryIndex==2)
		{
			targPos =helmetPos.position;
			targRotation = helmetPos.rotation.eulerAngles;
		}
		else if(categoryIndex==3)
		{
			targPos =pantCamPos.position;
			targRotation = pantCamPos.rotation.eulerAngles;
		}
		else
		{
			targPos =upgradeCamPos.position;
			targRotation = upgradeCamPos.rotation.eulerAngles;
		}
		SetBikesRotation ();
		iTween.Stop (Camera.main.gameObject);
		iTween.MoveTo (Camera.main.gameObject, iTween.Hash ("position", targPos, "time", 1));
		iTween.RotateTo (Camera.main.gameObject, iTween.Hash ("rotation", targRotation, "time", 1));
	}

	public void SetBikesRotation()
	{
		iTween.Stop (bikeObjectRef);
		iTween.RotateTo (bikeObjectRef, iTween.Hash ("rotation",Vector3.zero, "time", 1));
		bikeUpgradeEffect.SetActive (true);
		Invoke ("hidebikeEffect", 1f);
	}

	/// <summary>
	/// Cancelling pending calls hides the effect once, at the earliest time: calls at 0 s and 0.5 s
	/// hide it at 1 s.
	/// </summary>
	void hidebikeEffect()
	{
		CancelInvoke ("hidebikeEffect");
		bikeUpgradeEffect.SetActive (false);
	}

	/// <summary>
	/// completeAnim stops the 1.5 s spin after 0.81 s, so only part of it plays.
	/// </summary>
	public void AnimateBikeObject()
	{
		Debug.Log (" bef Complete");
		iTween.Stop (bikeObjectRef);
		iTween.RotateBy(bikeObjectRef, iTween.Hash("y",1, "time", 1.5f));
		Invoke ("completeAnim", 0.81f);
	}
	public void completeAnim()
	{
		Debug.Log (" on Complete");
		iTween.Stop (bikeObjectRef);
	}
}
