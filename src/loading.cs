using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Loader that survives scene changes and shows a picture, a moving bike and a percentage while a
/// level loads asynchronously.
/// </summary>
public class loading : MonoBehaviour
{
    public static AsyncOperation asyncObject;
    public static string levelname = string.Empty;
    public GameObject img;
    public UnityEngine.UI.Text progressTxt;
    public GameObject bikeImg;
    public static int Int_val;
    static Vector3 ImgOrgPos;
    public static loading Instance;
    public void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Instance = this;
        ImgOrgPos = bikeImg.transform.position;
    }
    public static void LoadTheLevel(string sceneName)
    {
        Int_val = 0;
        Debug.Log("--- loading lvl" + sceneName);
        // Update only draws the loading screen while this handle is non-null; OnLevelWasLoaded
        // clears it again.
        asyncObject = Application.LoadLevelAsync(sceneName);
    }
    // Update is called once per frame
    public void Update()
    {
        if (asyncObject == null)
            return;
        // Shows the picture once per load; the bike is put back at its saved start so every load
        // begins from the same spot.
        if (img && !img.activeInHierarchy)
        {
            img.SetActive(true);
            bikeImg.transform.position = ImgOrgPos;
            iTween.FadeTo(img, iTween.Hash("a", 0, "time", .5f));
        }

        bikeImg.transform.Translate(Vector3.right * 2);

        // Progress is capped at 95, so the text never reads 100 before the scene switch; 0.5
        // progress shows "50 %".
        progressTxt.text = "Loading..  " + (int)(Mathf.Min(asyncObject.progress * 100, 95)) + " %";
    }

    public void HandleActive(bool On)
    {
        img.SetActive(On);
        if (On)
            progressTxt.text = "90%";
    }

    private void OnLevelWasLoaded()
    {
        progressTxt.text = "90%";
        // In a multiplayer game scene the loading picture is left up until LevelsManager has built
        // the level; every other scene hides it.
        if (Application.loadedLevelName.Contains("Game") && Menu_BikeMaster.IsMultiPlayer)
        {
        }
        else
            img.SetActive(false);
        asyncObject = null;
        // The "Loading" scene goes on to the level that the scene before it named.
        if (Application.loadedLevelName == "Loading")
            LoadTheLevel(levelname);
    }
}
