/*
 * Animates the panel in each time it is enabled and lets it close, hand back to the menu, or store
 * 1 under PlayerPrefManager.liked.
 */
using UnityEngine;

public class LikeUs_BM : MonoBehaviour {

    public Menu_BikeMaster menuScriptRef;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;

    float moveValue = 1000;

   

    void Start()
    {
    
    }

    void OnEnable()
    {

        // Running tweens are stopped first so a reopened panel starts fresh; type 1 drops in from
        // 1000 units above, type 2 scales up from zero at 0.5, 0.7, 0.9 s and so on, and type 3
        // fades in.
        foreach (GameObject go in objectsType1)
        {
            iTween.Stop(go);
            iTween.MoveFrom(go, iTween.Hash("y", go.transform.position.y + moveValue, "time", 1.5f, "delay",0f));
        }

        float delaytime = 0.5f;
        foreach (GameObject go in objectsType2)
        {
            iTween.Stop(go);
            iTween.ScaleFrom(go, iTween.Hash("Scale", Vector3.zero, "time",1f,"delay", delaytime));
            delaytime += 0.2f;
        }



        foreach(GameObject go in objectsType3)
        {
            iTween.Stop(go);
            iTween.FadeFrom(go, iTween.Hash("a", 0, "time", 1f));
        }

    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

    public void LikeUs()
    {
        PlayerPrefManager.setIntVal(PlayerPrefManager.liked, 1);
    }

 

}
