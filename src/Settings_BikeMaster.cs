/*
 * Settings panel that replays its entry tweens every time it is enabled. It returns to the main
 * menu by hiding itself and calling the menu's Open with zero.
 */
using UnityEngine;

public class Settings_BikeMaster : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;
    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public GameObject[] objectsType3;
    float moveValue = 1000f;
    void OnEnable()
    {

        for (int i = 0; i < objectsType1.Length; i++)
        {
            iTween.Stop(objectsType1[i]);
            // Objects slide down from 1000 units above their position over 1.5 s with no delay.
            iTween.MoveFrom(objectsType1[i], iTween.Hash("y", objectsType1[i].transform.position.y + moveValue, "time", 1.5f,
                "delay", 0f));
        }
        float iTweenDelay = 0.3f;
        for (int i = 0; i < objectsType2.Length; i++)
        {
            iTween.Stop(objectsType2[i]);
            // Stop before each tween keeps repeated enables from layering animations on the same
            // object.
            iTween.ScaleFrom(objectsType2[i], iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", iTweenDelay));
            // Scale-ins start at 0.3 s, and each next one starts 0.2 s later: 0.3, 0.5, 0.7 s and
            // so on.
            iTweenDelay += 0.2f;
        }

        for (int i = 0; i < objectsType3.Length; i++)
        {
            iTween.Stop(objectsType3[i]);
            // Every object fades in from zero alpha over one second, all at the same time.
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

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0f);
    }


}
