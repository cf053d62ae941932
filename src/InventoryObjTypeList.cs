/*
 * Drives the sub-type list of inventory icons. Start clones the item prefab, and AssignTextures
 * fills each item with a sprite from one object group, plus the name and index that its
 * InventoryObject reports. OnEnable and OnDisable attach and detach handlers on ThemesList and
 * MainView events, and mee points to the most recently started instance.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InventoryObjTypeList : MonoBehaviour {

    [Serializable]
    public class INVObjTypes
    {
        public Sprite[] ObjImages;
    }

    public static InventoryObjTypeList mee;
    public Image gob;       //Prefab
    public GameObject ListObject;
    public static bool  isOpen;     //for EditorMode 
    public List<Image> items;
    public INVObjTypes[] ObjImagesArr;
    int slideValue = 130;
    private string[] objectNames = { "BoxBiglThin", "BoxSmallThin", "Curve90", "One4CircleSmall", "One4Circle", "Ramp", "InsideCurve", "SmallCone",
"HalfCircle", "BoxAngle", "BoxSmallThick", "BoxBiglThick", "HalfRamp", "BigCone" , "CurveConeSmall", "CurveConeLong", "CircleRotater", "circle", "Booster", "bomb" };
    int total = 2;

    void Start()
    {
        mee = this;
        // Adds total-1 clones, which is one when total is 2; AssignTextures reads total entries,
        // so items must already hold the rest.
        for (int i = 0; i < total-1; i++)       //spawning object without 'Hint'  
        {
            Image img= Instantiate(gob);
            img.transform.parent = gob.transform.parent;
            img.name = gob.name + i;
            img.transform.localScale = Vector3.one;
            items.Add(img);
        }
    }

    void OnEnable()
    {
        ThemesList.isThemesOpenEvent += HideInventorySubList;   //subscribing event for hiding InventorySubList from ThemeList script
        MainView.IsTestingModeEvent += TestingOpened;
        MainView.IsEditorModeEvent += EditorOpened;
    }

    private void OnDisable()
    {
        // Static events keep references to their subscribers, so unsubscribing here stops them
        // from calling this component while it is disabled or after it is destroyed.
        ThemesList.isThemesOpenEvent -= HideInventorySubList;   //UN-subscribing event for hiding InventorySubList from ThemeList script
        MainView.IsTestingModeEvent -= TestingOpened;
        MainView.IsEditorModeEvent -= EditorOpened;
    }

    /// <summary>
    /// Runs as a coroutine after delay seconds. _index picks the sprite group, but the names always
    /// come from the first total entries of objectNames, so _index 3 still yields BoxBiglThin and
    /// BoxSmallThin.
    /// </summary>
    public IEnumerator AssignTextures(int _index,float delay =0.2f)
    {
        yield return new WaitForSeconds(delay);
        Debug.Log("assignTextures to sub types of objects");
        for (int i = 0; i < total; i++)
        {
            items[i].GetComponent<Image>().overrideSprite = ObjImagesArr[_index].ObjImages[i];
            items[i].GetComponent<InventoryObject>().objectName = objectNames[i];
            items[i].GetComponent<InventoryObject>().objSubIndex = i;
        }
    }

    public void HideInventorySubList()
    {
    }
    void TestingOpened()
    {
        HideInventorySubList();
    }
    void EditorOpened()
    {

    }
}
