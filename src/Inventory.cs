/*
 * Spawns a chosen inventory object into the scene at the mouse position and hands it to the
 * runtime controllers. creatObject plays a sound, projects the mouse into the world, advances any
 * tutorial step and hides the player controls. It then loads each matching prefab from Resources
 * under OBJECTS/ and passes it to ApplyRtController. ApplyRtController names, tags and positions
 * the clone, registers it in the MainView and RTController lists and makes it the selected object.
 */
using UnityEngine;

public class Inventory : MonoBehaviour
{

    public Sprite[] ObjImages = new Sprite[30];

    int totalObjs;

    //for placement
    public static Vector2 point; Ray raay;

    GameObject scenario1;
    GameObject scenario2;
    Transform bikeBody;
    public static GameObject conformationPage; 	// for Conforming record store
    GameObject inv_Object;
    GameObject rtc;
    public static bool IsTestingModeEnabled = false;
       
	// Use this for initialization
	void Start ()
    {
        conformationPage = GameObject.Find("conformationPage");
       scenario1 = GameObject.Find("scenario");
       scenario2 = GameObject.Find("scenario2");
       
    }



    public void creatObject(string name)
    {
        GameObject.Find("Soundmanager").SendMessage("Checksound", 4);
		raay = Camera.main.ScreenPointToRay (Input.mousePosition);
		// A point 28 world units along the ray from the camera through the mouse; only x and y are
		// kept, because ApplyRtController sets z to 0.
		point=raay.origin+raay.direction*28;
        print("Obj to create :: " + name);

        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }

        // Looked up here because ApplyRtController moves it onto the new object and needs it set
        // first.
        rtc = GameObject.Find("RTControllers");
        // In the tutorial, a choice is accepted only when it matches the expected object for the
        // current HelpCount: step 0 expects the first entry of ObjecttoSelect, step 4 the second
        // and step 7 the third.
        if (TutorialCheck.inTutorialMoode)
        {
            if (TutorialCheck.HelpCount == 0 && TutorialCheck.ObjecttoSelect[0] == name) //green
            {
                name = TutorialCheck.ObjecttoSelect[0];
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.542f, 0.62f, 0f);
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[2];
                foreach (Transform objectt in GameObject.Find("Playarecontrols").transform)
                {
                    objectt.GetComponent<GUITexture>().enabled = false;
                }
            }

            else if (TutorialCheck.HelpCount == 4 && TutorialCheck.ObjecttoSelect[1] == name) //BLUE
            {
                TutorialCheck.mee.helpArrow.enabled = true;
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.87f, 0.30f, 0f);
                name = TutorialCheck.ObjecttoSelect[1];
                TutorialCheck.mee.planess[0].SetActive(false);
                TutorialCheck.mee.planess[1].SetActive(true);
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                foreach (Transform objectt in GameObject.Find("Playarecontrols").transform)
                {
                    objectt.GetComponent<GUITexture>().enabled = false;
                }
            }

            else if (TutorialCheck.HelpCount == 7 && TutorialCheck.ObjecttoSelect[2] == name)   // yellow
            {
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
                TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.6f, 0.50f, 0f);


                name = TutorialCheck.ObjecttoSelect[2];
                TutorialCheck.mee.planess[1].SetActive(false);
                TutorialCheck.mee.planess[2].SetActive(true);

                foreach (Transform objectt in GameObject.Find("Playarecontrols").transform)
                {
                    objectt.GetComponent<GUITexture>().enabled = false;
                }
            }

            else
            {
                // Any other choice is replaced with this text, so the loop below creates something
                // only if a listed name contains it.
                name = "wrongselection";
            }
        }
        else
        {

            foreach (Transform objectt in GameObject.Find("Playarecontrols").transform)
            {
                objectt.GetComponent<GUITexture>().enabled = false;
            }
        }
     

        for (int a = 0; a < InventoryList.objectNames.Length; a++)
        {
            // Matching is by substring, so every entry containing name is instantiated, and
            // inv_Object ends up holding the last clone; for example, if both Ramp and HalfRamp
            // were listed, creating Ramp would spawn both.
            if (InventoryList.objectNames[a].Contains(name))
            {
                inv_Object =Instantiate(Resources.Load("OBJECTS/" + InventoryList.objectNames[a])) as GameObject;
                ApplyRtController(inv_Object, name);
            }
        }
    }
   /// <summary>
   /// Relies on point and rtc having been set by creatObject. The clone takes the requested name
   /// rather than the prefab name, and becomes both the highlighted and the selected object for
   /// RTController.
   /// </summary>
   void ApplyRtController(GameObject inv_Object, string _name)
    {
        inv_Object.name = _name;
        inv_Object.transform.position = new Vector3(point.x, point.y, 0);

        inv_Object.tag = "Inventory";

        MainView.allobjs.Add(inv_Object);
        rtc.transform.position = inv_Object.transform.position;
        RTController.InventortList.Add(inv_Object);

        RTController.highLightedObject = RTController.selectedObject = inv_Object;
    }



}
