/*
 * Runs the level editor's camera and switches between edit mode and test mode. Start pauses the
 * editor through Editortarget.ispaused and schedules stopcamera after 3.5 s. Until then, Update
 * eases the camera toward a fixed overview. gotoTestScene spawns a bike from originalBikeRef and
 * raises IsTestingModeEvent; EditMode destroys that bike, resets the camera and raises
 * IsEditorModeEvent. A crash seen in Update starts resetBike, which respawns the bike after one
 * second. Static flags such as nowinTestMode and selctedoneobj are shared with other classes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MainView : MonoBehaviour
{

    public static MainView mee;
	GameObject dummyBike;
    public GameObject originalBike;
    public GameObject originalBikeRef;
    private Vector3 camStartPos;
    private Vector3 Startposition;
    public Camera camref;
    public static List<GameObject> allobjs = new List<GameObject>();
    public static bool OjbDragging = false;
    public static bool selctedoneobj = false;
    private string lv1 = string.Empty;
    private string lv2 = string.Empty;
    private string lv3 = string.Empty;
    private string lv4 = string.Empty;
    /// <summary>
    /// True between gotoTestScene and EditMode; Awake resets it on each scene load.
    /// </summary>
    public static bool nowinTestMode = false;
    private bool makeCameMove = true;

    public bool isloaded;
    public GameObject NewlevelCompletesetup;

    public delegate void EditorMode();
    public delegate void TestingMode();

    public GameObject testSceneBtn, editSceneBtn;
    public GameObject startPointBtn, endPointBtn;

    public static event EditorMode IsEditorModeEvent;
    public static event TestingMode IsTestingModeEvent;
    private bool isStart, isEnd;
    /// <summary>
    /// Held true by the ZoomInStarts/ZoomOutStarts calls until the matching Ends call, so ZoomIn
    /// and ZoomOut only act while their control is held.
    /// </summary>
    private bool canZoomOut, canZoomIn;

    public static GameObject windowobj;

    void Awake()
    {
        nowinTestMode = false;

        if (isloaded)
        {
            GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled = false;
            GameObject.Find("Completecamera").GetComponent<Camera>().enabled = false;
            // A loaded level moves the finish marker onto the end point named "Endpoint" plus
            // Menu.lvldistance, and the tutorial overrides this with a fixed spot.
            GameObject.Find("LevelComplete_End").transform.position = GameObject.Find("Endpoint" + Menu.lvldistance).transform.position;
            if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
            {
                GameObject.Find("LevelComplete_End").transform.position = new Vector3(48.5f, -4.03f, 0);
            }


        }

        AdManager.instance.RunActions(AdManager.PageType.InGame, LevelsManager.levelToLoad, 0);
    }

    void Start()
    {
        Editortarget.ispaused = true;

        Invoke("stopcamera", 3.5f);

        Startposition = GameObject.Find("Startpoint").transform.position;

        // Each control's inset is rebuilt from Screen.width divided by Guitexscale.ydashval and
        // zval, read right after buttoncalculations runs on that control's size against a 1280x720
        // reference, so the size follows screen width.
        foreach (Transform btn in GameObject.Find("Playarecontrols").transform)
        {
            Guitexscale.buttoncalculations(btn.GetComponent<GUITexture>().pixelInset.width, btn.GetComponent<GUITexture>().pixelInset.height, 1280, 720);
            
        	btn.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
        }

        // Saved objects are recreated before mee is set and the buttons are switched.
        if (prevCreated.lvledit || isloaded)
        {
            Debug.Log(" main menu level editor");

            LevelParser.loadMyObjectsAfterSceneLoad();
        }


        mee = this;

        checkLevels();

        gameObject.GetComponent<SmoothFollowCs>().enabled = false;


        dummyBike = GameObject.Find("Playerpos");
        GameObject.Find("spublish").GetComponent<GUITexture>().enabled = false;
        camStartPos = Camera.main.transform.position;

        windowobj = GameObject.Find("Window");

        // Delayed by 1 s so the button state is read after the other startup code has set its
        // flags; stopcamera reads it again once the pause ends.
        Invoke("switchButtons", 1);

    }

    void OnDisable()
    {
    }

    /// <summary>
    /// The test button shows only outside testing, outside test mode and when not paused. Otherwise
    /// the edit button shows only when nothing is selected, no tutorial is running and the editor
    /// is not crashed, paused or finished.
    /// </summary>
    void switchButtons()
    {
        if (!Inventory.IsTestingModeEnabled && !nowinTestMode && !Editortarget.ispaused)
        {
            testSceneBtn.SetActive(true);
            editSceneBtn.SetActive(false);
        }
        else
        {
            testSceneBtn.SetActive(false);

            if (!selctedoneobj && !TutorialCheck.inTutorialMoode && !iscrashed && !Editortarget.ispaused && !Finishblast.isfinished)
            {
                editSceneBtn.SetActive(true);
            }
            else
            {
                editSceneBtn.SetActive(false);
            }

        }

    }

    float Lowestvaluey = -6;
    /// <summary>
    /// Moves "Crash" to 30 units below the lowest object tagged Inventory under y = -6. Example:
    /// objects at -4, -10 and -8 give -10, so Crash sits at y = -40; with none below -6 it sits at
    /// -36.
    /// </summary>
    void LowestValue()
    {

        GameObject[] gameObjects = FindObjectsOfType<GameObject>();

        Lowestvaluey = -6;
        print(" coming after save??? ");
        for (int i = 0; i < gameObjects.Length; i++)
        {
            if (gameObjects[i].gameObject.tag == "Inventory")
            {
                if (gameObjects[i].gameObject.transform.position.y < -6)
                {
                    if (gameObjects[i].gameObject.transform.position.y < 0)
                    {
                        if (Lowestvaluey > gameObjects[i].gameObject.transform.position.y)
                        {
                            Lowestvaluey = gameObjects[i].gameObject.transform.position.y;
                        }
                    }
                }
            }
        }

        print("lowesvalue is :: " + Lowestvaluey);

        GameObject.Find("Crash").transform.position = new Vector3(GameObject.Find("Crash").transform.position.x, Lowestvaluey - 30, GameObject.Find("Crash").transform.position.z);
    }

    /// <summary>
    /// Ends the intro pan and unpauses, then re-reads the button state now that ispaused is false.
    /// </summary>
    void stopcamera()
    {
        makeCameMove = false;
        Editortarget.ispaused = false;
        switchButtons();
    }

    bool iscrashed;
    void Update()
    {
        // iscrashed latches so that one crash starts resetBike once; resetBike clears both flags
        // after its one-second wait.
        if (Motorcycle_Controller.crash && !iscrashed)
        {
            iscrashed = true;
            StartCoroutine("resetBike");
        }

        // Lerping by deltaTime*2 each frame covers a fixed share of the remaining distance, so the
        // camera eases in rather than moving at constant speed.
        if (makeCameMove)
        {
            if (TutorialCheck.inTutorialMoode)
                transform.position = Vector3.Lerp(transform.position, new Vector3(-3.8f, -2.9f, -14.6f), Time.deltaTime * 2);

            else
                transform.position = Vector3.Lerp(transform.position, new Vector3(22, 10, -20), Time.deltaTime * 2);

        }

        // Pans to the start point while keeping the camera's depth; Makefalse ends the pan 0.5 s
        // later.
        if (isStart)
        {
            Vector3 v = new Vector3(Startposition.x, Startposition.y, transform.position.z);
            transform.position = Vector3.Lerp(transform.position, v, 10 * Time.deltaTime);
        }

        if (isEnd)
        {
            Vector3 v;
            if (TutorialCheck.inTutorialMoode)
            {
                // The target is 20 units left of and 10 above Finishingpoint, at the camera's
                // current depth.
                v = new Vector3(GameObject.Find("Finishingpoint").transform.position.x - 20, GameObject.Find("Finishingpoint").transform.position.y + 10, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, v, 10 * Time.deltaTime);
            }
            else
            {
                v = new Vector3(GameObject.Find("Finishingpoint").transform.position.x - 20, GameObject.Find("Finishingpoint").transform.position.y + 10, transform.position.z);
                transform.position = Vector3.Lerp(transform.position, v, 10 * Time.deltaTime);
            }
        }
    }

    void gotoEndPoint()
    {
        // Ignored only when the editor is both paused and in test mode.
        if (Editortarget.ispaused && nowinTestMode) return;

        isEnd = true;
        // Shows the opposite button, so the control becomes a toggle back to the start point.
        startPointBtn.SetActive(isEnd);
        endPointBtn.SetActive(!isEnd);
        Invoke("Makefalse", 0.5f);

        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount = 5;
            Tutorialhelp.Obj.Nexthelp();
        }
    }

    void gotoStartPoint()
    {
        if (Editortarget.ispaused && nowinTestMode) return;

        isStart = true;
        startPointBtn.SetActive(!isStart);
        endPointBtn.SetActive(isStart);
        Invoke("Makefalse", 0.5f);

        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount = 6;
            Tutorialhelp.Obj.Nexthelp();
            Tutorialhelp.Obj.Testlevelbtn.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
    }

    void Makefalse()
    {
        // Example of the cancel below: an end press at 0 s and a start press at 0.3 s queue two
        // calls. The one at 0.5 s cancels the other, so the start pan lasts only 0.2 s.
        isEnd = false;
        isStart = false;
        // Cancels any other pending Makefalse call, leaving the startup invokes in place.
        CancelInvoke("Makefalse");
    }
    public void ZoomIn()
    {
        // Each call narrows FOV by 0.2 and orthographic size by 0.1. At 49.8 the limit check
        // clamps FOV back to 50 and skips that call, so holding the control alternates between 50
        // and 49.8.
        if (IsSizeLimitsCrossed() || Editortarget.ispaused || !canZoomIn) return;

        if (TutorialCheck.inTutorialMoode)
        {
            // The tutorial blocks zoom before step 9. At exactly step 9 the first zoom advances
            // the tutorial once, moving the arrow and popup to the next help step.
            if (TutorialCheck.HelpCount < 9)
                return;

            // The zoom only applies while the camera's z position is greater than -60.
            if (transform.position.z > -60)
            {
                if (TutorialCheck.HelpCount == 9)
                {


                    TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.71f, -0.01f, 0);
                    TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];

                    TutorialCheck.mee.planess[2].SetActive(false);
                    TutorialCheck.HelpCount++;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                }

                camref.fieldOfView -= 0.2f;
                camref.orthographicSize -= 0.1f;
            }
        }
        else if (transform.position.z > -60)
        {
            camref.fieldOfView -= 0.2f;
            camref.orthographicSize -= 0.1f;
        }

        // Zooming cancels any start or end pan still in progress.
        isStart = false;
        isEnd = false;
    }

    /// <summary>
    /// Clamps FOV into 50–70 and reports true when it had to, which makes the caller skip that
    /// step.
    /// </summary>
    private bool IsSizeLimitsCrossed()
    {
        const float minSize = 50f;
        const float maxSize = 70f;

        if (camref.fieldOfView < minSize)
        {
            camref.fieldOfView = minSize;
            return true;
        }

        if (camref.fieldOfView > maxSize)
        {
            camref.fieldOfView = maxSize;
            return true;
        }

        return false;
    }

    void FitToScreen()
    {
        if (Editortarget.ispaused) return;

        // Restores FOV to 60, inside the 50–70 range that IsSizeLimitsCrossed keeps.
        camref.fieldOfView = 60f;
    }

    public void ZoomInStarts()
    {
        canZoomIn = true;
    }

    public void ZoomInEnds()
    {
        canZoomIn = false;
    }

    public void ZoomOutStarts()
    {
        canZoomOut = true;
    }

    public void ZoomOutEnds()
    {
        canZoomOut = false;
    }

    public void ZoomOut()
    {
        if (IsSizeLimitsCrossed() || Editortarget.ispaused || !canZoomOut) return;

        isStart = false;
        isEnd = false;

        if (TutorialCheck.inTutorialMoode)
        {
            // In tutorial mode past step 9 with camera z below -14.6, both increments run, giving
            // +0.4 FOV per call; in other cases it is +0.2.
            if (TutorialCheck.HelpCount < 9)
                return;

            if (transform.position.z < -14.6)
            {
                camref.orthographicSize += 0.1f;
                camref.fieldOfView += 0.2f;
            }
        }

        camref.orthographicSize += 0.1f;
        camref.fieldOfView += 0.2f;
    }


    public GUIStyle deleteStyl;
    /// <summary>
    /// Initialised from the screen size when the class loads, and recomputed in OnGUI whenever an
    /// object is selected.
    /// </summary>
    public static Rect closeBtnBox = new Rect(Screen.width - 60, Screen.height - Screen.height + 150, 50, 50);
    public GameObject deleteBtn;

    void OnGUI()
    {

        // A selection places a square delete button at the right edge, 7% of screen width wide at
        // half height. It also forces the testing flag so that switchButtons hides the test
        // button. The flags are cleared again only outside test mode.
        if (RTController.selectedObject != null)
        {
            closeBtnBox = new Rect(Screen.width * 0.93f, Screen.height * 0.50f, Screen.width * 0.07f, Screen.width * 0.07f);

            if (GUI.Button(closeBtnBox, "", deleteStyl))
            {

                print("Deleted");
            }
            selctedoneobj = true;
            Inventory.IsTestingModeEnabled = true;

        }
        else
        {
            if (!nowinTestMode)
            {
                Inventory.IsTestingModeEnabled = false;
                selctedoneobj = false;
            }
        }
    }

    public AudioClip[] playareaSound;
    public void gotoTestScene()
    {
        // Hands the camera from manual editor movement to following the bike.
        gameObject.GetComponent<MainCamera>().enabled = false;
        gameObject.GetComponent<SmoothFollowCs>().enabled = true;
        Inventory.IsTestingModeEnabled = true;

        originalBike = Instantiate(originalBikeRef);

        print("bike got Initialized when Test mode enabled");
        originalBike.SetActive(true);
        // The new bike starts at the Playerpos marker captured in Start.
        originalBike.transform.position = dummyBike.transform.position;


        camref.orthographic = false;
        testSceneBtn.SetActive(false);
        editSceneBtn.SetActive(true);
        startPointBtn.SetActive(false);
        endPointBtn.SetActive(false);

        print("TestMode");

        // The event is invoked directly, so at least one subscriber must be attached before this
        // runs.
        IsTestingModeEvent();
        // playareaSound needs at least two entries for index 1.
        gameObject.GetComponent<AudioSource>().clip = playareaSound[1];
        gameObject.GetComponent<AudioSource>().Play();

        nowinTestMode = true;
        Leveltarget.ResetTimer();
        // Clearing the selection while nowinTestMode is being set keeps OnGUI from resetting the
        // testing flag.
        RTController.selectedObject = null;
        Finishblast.isfinished = false;

        GetComponent<AudioSource>().Play();
        Setfalling();
        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }
    }

    public void gotoEditScene()
    {
        EditMode();
        GetComponent<AudioSource>().Stop();
        // Stores the marker position that resetBike later uses as its respawn point.
        triggercheck.savepos = GameObject.Find("Playerpos").transform.position;
    }

    public void EditMode()
    {
        print(" aa hiding ??");
        Inventory.IsTestingModeEnabled = false;
        gameObject.GetComponent<MainCamera>().enabled = true;
        gameObject.GetComponent<SmoothFollowCs>().enabled = false;

        // Puts the camera back at the editor view, tilted 20 degrees down, since SmoothFollowCs
        // has moved it during testing.
        gameObject.transform.position = new Vector3(20, 10, -20);
        gameObject.transform.rotation = Quaternion.Euler(20.0f, 0.0f, 0.0f);

        Destroy(originalBike);
        dummyBike.SetActive(true);

        nowinTestMode = false;

        print("EditMode");

        editSceneBtn.SetActive(false);
        testSceneBtn.SetActive(true);
        startPointBtn.SetActive(false);
        endPointBtn.SetActive(true);

        if (RBike.obj)
            Destroy(RBike.obj.UICamera.gameObject);

        Leveltarget.ResetTimer();
        // Like IsTestingModeEvent, this needs a subscriber before it is invoked.
        IsEditorModeEvent();
        Resetfalling();
        Invoke("StopGPlus", 2);
    }

    void StopGPlus()
    {
    }

    /// <summary>
    /// Waits one second and clears the crash flags so another crash can trigger again. It respawns
    /// only while testing is still enabled, at savepos, or at Playerpos when savepos equals
    /// Vector3.zero, which also covers a position saved exactly at the origin.
    /// </summary>
    public IEnumerator resetBike()
    {
        yield return new WaitForSeconds(1);
        Motorcycle_Controller.crash = false;
        iscrashed = false;
        if (Inventory.IsTestingModeEnabled)
        {
            Destroy(originalBike);

            print("bike got Initialized when Reset");
            if (triggercheck.savepos != Vector3.zero)
            {
                originalBike = Instantiate(Resources.Load("modified_arj5_3_orgnew"), triggercheck.savepos, GameObject.Find("Playerpos").transform.rotation) as GameObject;

            }
            else
            {
                originalBike = Instantiate(Resources.Load("modified_arj5_3_orgnew"), GameObject.Find("Playerpos").transform.position, GameObject.Find("Playerpos").transform.rotation) as GameObject;

            }
        }
    }
    /// <summary>
    /// Splits the saved "lastlevel" string on '_' and fills lv1..lv4 from the end. Example:
    /// "3_7_12" gives lv1 = "12", lv2 = "7", lv3 = "3", and lv4 keeps its prior value.
    /// </summary>
    public void checkLevels()
    {
        string lastLevels = PlayerPrefs.GetString("lastlevel");

        char[] delim = {
         '_'
         };
        string[] levels = lastLevels.Split(delim);

        if (levels.Length > 0)
        {
            lv1 = levels[levels.Length - 1];
        }

        if (levels.Length > 1)
        {
            lv2 = levels[levels.Length - 2];
        }

        if (levels.Length > 2)
        {
            lv3 = levels[levels.Length - 3];
        }

        if (levels.Length > 3)
        {
            lv4 = levels[levels.Length - 4];
        }
    }

    void Resetfalling()
    {
        for (int i = 0; i < allobjs.Count; i++)
        {
        }
    }

    void Setfalling()
    {
        for (int i = 0; i < allobjs.Count; i++)
        {
        }
    }

}
