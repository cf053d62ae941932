using UnityEngine;
using Facebook.Unity;
using UnityEngine.Advertisements;

#if UNITY_ANDROID
using UnityEngine.Advertisements.Android;
#endif
using UnityEngine.UI;

using Parse;
public class Menu_BikeMaster : MonoBehaviour {

    public LevelSelection_BikeMaster lvlSelection;
    public Settings_BikeMaster settingsRef;
    public UserLevels_BM userLevelsRef;

    public GameObject menuSet;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public GameObject[] objectsType4;
    public static bool isAuthenticated;

    public static bool IsMultiPlayer;

    float moveValue = 1000;

    public static bool goingtoFail;
    public static Menu_BikeMaster instance;
    // Rest places and sizes of the animated parts, taken before the first intro moves them.
    Vector3[] restPos1, restPos2, restScale3;
    // Use this for initialization
    void Awake()
    {
        instance = this;
        restPos1 = System.Array.ConvertAll(objectsType1, o => o.transform.localPosition);
        restPos2 = System.Array.ConvertAll(objectsType2, o => o.transform.localPosition);
        restScale3 = System.Array.ConvertAll(objectsType3, o => o.transform.localScale);
    }

    void Start () {
        signInFromLB = false;
        signInFromAch = false;
        moveValue = Screen.height * 0.4f;
        changeSignInSkin ("");
    }

    void checkAuthentication()
    {
    }

    public void GotoScene()
    {
    }

    public void Close()
    {
        menuSet.SetActive(false);
        gameObject.SetActive(false);
        IsMultiPlayer = false;
    }

    public void Open(float delay = 0)
    {
        Debug.Log("delay " + delay);
        gameObject.SetActive(true);
        // A menu closed mid-intro is put back at rest first, so the new intro ends there.
        for (int i = 0; i < objectsType1.Length; i++) objectsType1[i].transform.localPosition = restPos1[i];
        for (int i = 0; i < objectsType2.Length; i++) objectsType2[i].transform.localPosition = restPos2[i];
        for (int i = 0; i < objectsType3.Length; i++) objectsType3[i].transform.localScale = restScale3[i];

        foreach (GameObject o in objectsType3)
        {
            iTween.Stop(o);
            iTween.ScaleFrom(o, iTween.Hash("Scale", Vector3.one * 0.1f, "time", 0.5f, "delay", delay, "easeType", iTween.EaseType.easeOutElastic));
            delay += 1.8f;
        }


        delay = 1;
        foreach (GameObject o in objectsType1)
        {
            iTween.Stop(o);
            iTween.MoveFrom(o, iTween.Hash("x", o.transform.position.x - moveValue, "time", 0.2f, "delay", delay));
            delay += 0.2f;
        }

        delay = 1.3f;
        foreach (GameObject o in objectsType2)
        {
            iTween.Stop(o);
            iTween.MoveFrom(o, iTween.Hash("x", o.transform.position.x + moveValue, "time", 0.5f, "delay", delay));
        }

        Invoke("checkAuthentication", delay + 2);
    }

    public void OpenLevelSelection()
    {

        PlayServicesController.instance.ShowInterstitial();


        Close();
        lvlSelection.Open();
    }
    public void OpenWorldSelection(bool isMultiPlayer)
    {
        Close();

        IsMultiPlayer = false;
        SelectWorld_BM.selectedWorld = 1;
        lvlSelection.Open();
    }

    public void OpenLogInPop()
    {
    }

    public void OpenSettings()
    {
        Close();
        settingsRef.Open();
    }

    public bool isMenuOpen()
    {
        return gameObject.activeInHierarchy;
    }

    public static bool signInFromLB;
    public static bool signInFromAch;



    public void showAchivs()
    {
        AdManager.instance.ShowAchievements();
    }

    public void showLBs()
    {
        AdManager.instance.ShowLeaderBoards();
    }

    public void watchvideo()
    {
        PlayServicesController.instance.ShowRewardVideo(1000, AdManager.RewardType.Coins);
        AdManager.instance.ShowRewardVideo(1000, AdManager.RewardType.Coins);
    }

    void changeSignInSkin(string obj = "")
    {
    }

    public void SignInOrOut()
    {
    }

    public void MoreGames()
    {
        AdManager.instance.ShowMoreGames();
    }


    public void OpenUserLevels()
    {
        Close();
        userLevelsRef.Open();
    }




}
