using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player-made levels page: shows the intro animations and switches to the create, download and
/// menu pages.
/// </summary>
public class UserLevels_BM : MonoBehaviour
{
	public Menu_BikeMaster menuScriptRef;	// ref to menu script
	public SelectWorld_BM woldselectionRef; // ref to wordl selection script
	public GameObject[] objectsType1;	// move front
	public GameObject[] objectsType2;	// scale
	public GameObject[] objectsType3;    // move back from down
	public GameObject userLevelsPop; // ref to played levels page
	public GameObject createPop1;	// ref to create level page 
	public GameObject createPop2;	// ref to create level page 
	public GameObject downloadPop;   // ref to download level page
	public Scrollbar scroll;
	public Scrollbar scroll2;
	float moveValue = 1000f;
	public SlidercreatelvlControlHorizontal userCreatedLvlsScriptRef;

	void OnEnable()
	{
	}
	void SetScrolValToStart()
	{
		scroll.value = 0f;
		scroll2.value = 0f;
	}
	public void Close()		// close create level page
	{
		userLevelsPop.SetActive (false);	// close create level page
	}
	public void Open()		// open create level panel
	{
		userLevelsPop.SetActive (true);	// open created leveldata
		foreach (GameObject item in objectsType1) {
			iTween.Stop (item);
			// Top items drop in from 1000 units above; the scale and bottom groups are staggered
			// by 0.2 s and 0.3 s per item.
			iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y + moveValue, "time", 1f, "delay", 0f));
		}
		float delayTime = 0.3f;
		foreach (GameObject item in objectsType2) {
			iTween.Stop (item);
			iTween.ScaleFrom (item, iTween.Hash ("Scale", Vector3.zero, "time", 0.5f, "delay", delayTime));
			delayTime += 0.2f;
		}	
		delayTime = 0f;
		foreach (GameObject item in objectsType3) {
			iTween.Stop (item);
			iTween.MoveFrom (item, iTween.Hash ("y", item.transform.position.y - moveValue, "time", 0.5f, "delay", delayTime));
			delayTime += 0.3f;
		}
		// Resets the scrollbars after 0.5 s, once the list has had time to fill.
		Invoke ("SetScrolValToStart", 0.5f);
		// User levels are always single player, so GotoLevel will check locks.
		Menu_BikeMaster.IsMultiPlayer = false;

	}
	public void OpenMenu()		// open menu panel
	{

		Close ();	// close this page
		menuScriptRef.Open (0);	// open menu 
	}
	public void OpenWorldSelection()		// open world selection panel
	{
		Close ();	// close this page
		woldselectionRef.Open (); // open world selection
	}
	public void closeuserlevelpop()
	{
		SliderControlVertical.mee.levelBoard.SetActive(false);
		SliderControlVertical.levelboardopened = false;

	}
	public void OpenCreatedLvlPop()
	{
		Close ();	// close this page
		createPop1.SetActive (true);	//open created leveldata
		SlidercreatelvlControlHorizontal.mee.setCreatedItems ();
	}
	public void OpenDownloadedLevels()
	{
		Close ();	// close this page
		downloadPop.SetActive (true);	// open downloaded leveldata
		SliderControlHorizontal.mee.setDownloadedItems ();
	}
}
