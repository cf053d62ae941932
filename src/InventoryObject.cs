/*
 * Handles a click on a sub-type icon: it sets the shared objectSelected flag, asks the
 * InventoryList to show only its hint text, and advances the tutorial help step when help mode is
 * on.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryObject : MonoBehaviour 
{
    public Inventory inventoryRef;
    public InventoryList inventoryListRef;
    public string objectName;
    public int objSubIndex;         //INVENTORY Sub-list index
    public InventoryObjectBase inventoryObjBaseRef; //main object list to be opened
    public static bool objectSelected;

    public void selectObject()
    {
        objectSelected = true;
        Debug.Log("objectSelected  "+objectSelected);

        inventoryListRef.OnlyShowHintText();
        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }
    }
}
