/*
 * Runs the level-failed panel: each time it is enabled it pops in the Home, Moregames and Replay
 * buttons, runs the ad actions for this page and level, plays its sound and hides the pause
 * button. Taps are ignored for the first half second. After that, Update casts a ray from
 * targetCamera at each click and acts on the name of the collider it hits. Home and Replay go to
 * the LevelFail_BikeMaster reference, and Moregames goes to AdManager.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour
{
    public GameObject Titleobj, Home, Replay, Moregames,Bg;
    public Camera targetCamera;
    public LevelFail_BikeMaster levelFail_BMRef;
    public GameObject pauseBtn;
    public bool retryReady = false;
	RaycastHit hit = new RaycastHit();

    void OnEnable()
    {
        Bg.SetActive(false);

        // The three buttons scale up from zero with start delays of 0, 0.25 and 0.45 s, so the
        // last one settles at 0.8 s.
        iTween.ScaleFrom(Home, iTween.Hash("x", 0, "y", 0, "time", 0.35, "easetype", "easeoutelastic"));
        iTween.ScaleFrom(Moregames, iTween.Hash("x", 0, "y", 0, "time", 0.35,"delay",0.25, "easetype", "easeoutelastic"));
        iTween.ScaleFrom(Replay, iTween.Hash("x", 0, "y", 0, "time", 0.35,"delay",0.45 , "easetype", "easeoutelastic"));

		AdManager.instance.RunActions(AdManager.PageType.LF, LevelsManager.levelToLoad, 0);

        Invoke("Enablebg", 0.5f);

        // An AudioSource is added on the first enable only; later reopens play the same one.
        if (GetComponent<AudioSource>() == null)
            gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().Play();
        pauseBtn.SetActive(false);
        // Cleared here and set again by MakeretryReadyTrue 0.5 s later, the same moment Enablebg
        // shows the background.
        retryReady = false;
        Invoke("MakeretryReadyTrue", 0.5f);
    }

    void MakeretryReadyTrue()
    {
        retryReady = true;
    }


    void adddelay()
    {
    }
    
    void Enablebg()
    {
        Bg.SetActive(true);
    }

    // Update is called once per frame
	void Update () {

        if (!retryReady)
            return;

        if (Input.GetMouseButtonDown(0))
        {
            
            Ray ray = targetCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {

                if (hit.collider.name == "Home")
                {
                    Debug.Log("GO home");
                    // Both Home and replay reset GameController.savepoint to Vector3.one before
                    // handing off to levelFail_BMRef.
                    GameController.savepoint = Vector3.one;
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    levelFail_BMRef.GoHome();

                }

                if (hit.collider.name == "Levelreplay")
                {
                  
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                     GameController.savepoint = Vector3.one;
                    levelFail_BMRef.Replay();
                }

                if (hit.collider.name == "Moregames")
                {
                    iTween.ScaleFrom(hit.transform.gameObject, iTween.Hash("scale", hit.transform.localScale * 1.2f, "time", 0.3f));
                    AdManager.instance.BuyItem(2, true, gameObject);
                }
            }
        }
	}
}
