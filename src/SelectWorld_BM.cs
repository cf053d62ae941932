/*
 * Single-player world selection panel. Enabling it clears the multiplayer flag and replays its
 * entry animations. Picking a world stores the number in the static selectedWorld, which outlives
 * this panel, then hides the panel and opens level selection.
 */
using UnityEngine;

public class SelectWorld_BM : MonoBehaviour
{
    /// <summary>
    /// Static, so the value is shared by every instance; it stays 1 until a world is picked.
    /// </summary>
    public static int selectedWorld = 1;
    public Menu_BikeMaster menuScriptRef;
    public LevelSelection_BikeMaster lvlSelection;
    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public GameObject[] objectsType3;
    float moveValue = 1000f;
    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        Menu_BikeMaster.IsMultiPlayer = false;
        for (int i = 0; i < objectsType1.Length; i++)
        {
            iTween.Stop(objectsType1[i]);
            // Each object starts 1000 units above its current y and slides back down over 0.5 s.
            // Stop first cancels any tween left from an earlier enable so tweens do not stack.
            iTween.MoveFrom(objectsType1[i], iTween.Hash("y", objectsType1[i].transform.position.y + moveValue, "time", 0.5f,
                "delay", 0.2f));
        }
        float iTweenDelay = 0.2f;
        for (int i = 0; i < objectsType2.Length; i++)
        {
            iTween.Stop(objectsType2[i]);
            iTween.ScaleFrom(objectsType2[i], iTween.Hash("Scale", Vector3.zero, "time", 0.4f, "delay", iTweenDelay));
            // Staggers the scale-ins: the first starts after 0.2 s, the second after 0.3 s, and so
            // on.
            iTweenDelay += 0.1f;
        }

        for (int i = 0; i < objectsType3.Length; i++)
        {
            iTween.Stop(objectsType3[i]);
            iTween.FadeFrom(objectsType3[i], iTween.Hash("a", 0, "time", 1f));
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

    public void OpenLevelSelection(int woldNumber)
    {
        Menu_BikeMaster.IsMultiPlayer = false;
        Close();
        selectedWorld = woldNumber;
        lvlSelection.Open();
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }

}
