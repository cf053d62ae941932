/*
 * Runs a slide-out palette of placeable objects. Start clones a template image into slots, fills
 * their sprites, names and ids a second later, and slides the list open. ShowInventoryList toggles
 * the list and raises static open or close events, while HideInventoryList only closes it. A left
 * click in the lower part of the screen, read 0.1 s later, asks Inventory to build the chosen
 * object and toggles a hint. The static isOpen, objectNameToCreate and
 * InventoryObject.objectSelected are shared with other scripts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;



public class InventoryList : MonoBehaviour
{
	/// <summary>
	/// Static handle to the instance, set in Start.
	/// </summary>
	public static InventoryList mee;

	/// <summary>
	/// Position matters: AssignTextures pairs entry i with inventoryScript.ObjImages[i] and slot
	/// items[i], and uses i as the id.
	/// </summary>
	public static string[] objectNames = {        
		"Long1", "Long2", "Long3", "Up1", "Up2", "Up4", "Pipe1", 
        "Pipe2", "SavePoint", "Bomb1", "Chain1", "train bogi", "Ramp10", "Ramp2", "Container1",
		"AnimType2", "AnimType1", "AnimType5", "AnimType4", "AnimType6", "BalancingTrack", "FallingTrack"
    };
    public Image gob;
    public List<Image> items;
    public Inventory inventoryScript;

    public delegate void isInventoryOpen();
    public static event isInventoryOpen isInventoryOpenEvent;

    public delegate void isInventoryClose();
    public static event isInventoryClose isInventoryCloseEvent;

    public Scrollbar _scrollBar;

	public static bool isOpen = false;
    public GameObject ListObject;
	public GameObject ListButton;
	public GameObject ListButton2;
    private int slideValue = 180;
	/// <summary>
	/// Empty means nothing is chosen, so a click builds nothing.
	/// </summary>
	public static string objectNameToCreate = string.Empty;
	public GameObject ObjectHintText;

    int _clicks;
    /// <summary>
    /// Closed positions, captured in Start before the first slide so every tween targets fixed
    /// points.
    /// </summary>
    Vector3 listClosed, buttonClosed;

    // Use this for initialization
    void Start()
    {		
		mee = this;
		isOpen = false;
        objectNameToCreate = string.Empty;
        // Each clone shares the template's parent and is named with the template name plus its
        // index.
        for (int i = 0; i < objectNames.Length - 1; i++)
        {
            Image img;
            img = Instantiate(gob);
            img.transform.SetParent(gob.transform.parent);
            img.name = gob.name + i;
            img.transform.localScale = Vector3.one;
            items.Add(img);
        }


        Invoke("AssignTextures", 1.0f);
		listClosed = ListObject.transform.localPosition;
		buttonClosed = ListButton2.transform.localPosition;
		// isOpen was reset just above, so this call opens the list.
		ShowInventoryList ();
    }

	void OnEnable() {
		ThemesList.isThemesOpenEvent += HideInventoryList;
		MainView.IsTestingModeEvent += TestingOpened;
		MainView.IsEditorModeEvent += EditorOpened;
	}

	/// <summary>
	/// Removes the handlers OnEnable added to the static events.
	/// </summary>
	void OnDisable() {
		ThemesList.isThemesOpenEvent -= HideInventoryList;
		MainView.IsTestingModeEvent -= TestingOpened;
		MainView.IsEditorModeEvent -= EditorOpened;
	}

    void AssignTextures()
    {
        // Needs at least objectNames.Length entries in both items and ObjImages, or indexing
        // throws.
        for (int i = 0; i < objectNames.Length; i++)
        {
			items [i].overrideSprite = inventoryScript.ObjImages [i];
				items [i].GetComponent<InventoryObjectBase> ().objectName = objectNames [i];
				items [i].GetComponent<InventoryObjectBase> ().id = i;
        }
        _scrollBar.value = 0;
    }

	public void ShowInventoryList()
	{		
		if (!isOpen) {
			// Moves are measured from the closed positions kept at Start, so a toggle mid-slide
			// still ends in place. Starting at y 0, opening goes to -180 and closing returns to 0.
			iTween.MoveTo (ListObject, iTween.Hash ("position", listClosed - Vector3.up * slideValue, "time", 0.5f, "isLocal", true));
			iTween.MoveTo (ListButton2, iTween.Hash ("position", buttonClosed - Vector3.up * slideValue, "time", 0.5f, "isLocal", true));
            if (isInventoryOpenEvent != null)
            {
                isInventoryOpenEvent();
            }
            // Opening clears the click count, hides the hint and drops any earlier selection.
            _clicks = 0;
            HideObjectHintText();
            InventoryObject.objectSelected = false;
        }
		else{
			iTween.MoveTo (ListObject, iTween.Hash ("position", listClosed, "time", 0.5f, "isLocal", true));
			iTween.MoveTo (ListButton2, iTween.Hash ("position", buttonClosed, "time", 0.5f, "isLocal", true));
			InventoryObjTypeList.mee.HideInventorySubList();
            if (isInventoryCloseEvent != null)
            {
                isInventoryCloseEvent();
            }
		}
		// Flipped after the branch, so the branch reflects the state before the call.
		isOpen = !isOpen;

	}

	/// <summary>
	/// Only closes, and does nothing when already closed; unlike ShowInventoryList it leaves the
	/// sub list alone.
	/// </summary>
	void HideInventoryList()
	{
		Debug.Log ("hide Inventory "+isOpen);
		if (isOpen) {
			iTween.MoveTo (ListObject, iTween.Hash ("position", listClosed, "time", 0.5f, "isLocal", true));
			iTween.MoveTo (ListButton2, iTween.Hash ("position", buttonClosed, "time", 0.5f, "isLocal", true));
			isOpen = false;		
			HideObjectHintText();
            if (isInventoryCloseEvent != null)
            {
                isInventoryCloseEvent();
            }
		} 
	}
	void HideListButton(){
		ListButton.SetActive (false);
		ListButton2.SetActive (false);
	}
	void TestingOpened(){
		HideInventoryList ();
		// The 0.5 s delay matches the slide time, so the buttons vanish after the list has moved.
		Invoke ("HideListButton", 0.5f);
	}
	void EditorOpened(){
		ListButton.SetActive (true);
		ListButton2.SetActive (true);
	}
    void Update()
    {		
		if (Input.GetMouseButtonDown (0))
		{           
            // Each left press starts its own coroutine.
            StartCoroutine(createSelectedObject());
		}
    }

    IEnumerator createSelectedObject()
    {
        yield return new WaitForSeconds(0.1f);
        Vector3 mousePos = Input.mousePosition;
        // On a 1000 px tall screen, clicks below y 700 count as placement; the top 30% only hides
        // the sub list.
        if (mousePos.y < Screen.height * 0.7f)
        {
			_clicks++;
			if (InventoryObject.objectSelected && InventoryList.objectNameToCreate != string.Empty) {
				InventoryObjTypeList.mee.HideInventorySubList ();
                inventoryScript.creatObject(InventoryList.objectNameToCreate);
                ShowObjectHintText();
                // Clearing the selection stops the next click from building the same object again.
                InventoryObject.objectSelected = false;
				_clicks = 0;
			}
        }
        else
        {
            // To hide INventoryObject type list
			InventoryObjTypeList.mee.HideInventorySubList();
			_clicks = 0;
        }
    }

    /// <summary>
    /// Toggles the hint instead of forcing it on; OnlyShowHintText always shows it.
    /// </summary>
    public void ShowObjectHintText()
    {
		bool active = ObjectHintText.activeSelf;
		active = !active;
		ObjectHintText.SetActive (active);
    }


	public void OnlyShowHintText(){
		ObjectHintText.SetActive (true);
	}
	void HideObjectHintText(){
		ObjectHintText.SetActive (false);
	}
}
