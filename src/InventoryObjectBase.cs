/*
 * Opens and closes the sub-type list for one object group, storing the group's objectName in
 * InventoryList.objectNameToCreate.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryObjectBase : MonoBehaviour {

    public string objectName;
    
    public GameObject InvSubObjList;     
    public InventoryObjTypeList InvObjTypeListRef;
    public int id;

    void Start()
    {
    }

    public void OpenSubTypes()
    {
        InventoryList.objectNameToCreate = objectName;

        iTween.Stop(InvSubObjList);
        // The list jumps to half a screen width above this button, then slides to 0.18 widths
        // below it over half a second; at width 1000 that is from 500 up to 180 down. Stopping
        // first keeps an earlier tween from fighting this one.
        InvSubObjList.transform.position = transform.position - Vector3.down * Screen.width * 0.5f;
        iTween.MoveTo(InvSubObjList,iTween.Hash("position",transform.position + Vector3.down * (Screen.width * 0.18f),"time",0.5f));
        StartCoroutine( InvObjTypeListRef.AssignTextures(id));
    }



    public void selectObjectName()
    {
        InventoryList.objectNameToCreate = objectName;
    }

    public void CloseSubTypes()
    {
        InvSubObjList.transform.position = transform.position + Vector3.up * (Screen.width * 0.5f);
    }
}
