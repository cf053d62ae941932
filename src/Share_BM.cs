/*
 * Plays an entrance animation whenever the panel is enabled: group-one objects slide down from
 * 1000 units above in 1.5 s, group-two objects grow from zero one after another, and group-three
 * objects fade in. Its buttons hide the panel, go back to the menu, or set the label text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Share_BM : MonoBehaviour {

    public Menu_BikeMaster menuScriptRef;
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public Text dynmaicText;
  
    float moveValue=1000;
  
    void Start()
    {
      
    }
  void OnEnable()
  {
    for (int i = 0; i <objectsType1.Length; i++)
    {
      iTween.Stop(objectsType1[i]);
      iTween.MoveFrom(objectsType1[i],
      iTween.Hash("y",objectsType1[i].transform.position.y +moveValue,
      "time",1.5f,
      "delay",0.0f)); 
    }
    
    // Each group-two object starts 0.2 s after the previous one, so three objects start at 0.5,
    // 0.7 and 0.9 s.
    float delay=0.5f;
    for (int i = 0; i <objectsType2.Length; i++)
    {
      iTween.Stop(objectsType2[i]);
      iTween.ScaleFrom(objectsType2[i],iTween.Hash("Scale",Vector3.zero,"time", 1f,"delay", delay));  
      delay+=0.2f;
      
    }
    
     for (int i = 0; i <objectsType3.Length; i++)
    {
       iTween.Stop(objectsType3[i]);
      iTween.FadeFrom(objectsType3[i],iTween.Hash("a",0,"time",1)); 
      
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
          // Close runs first, so this panel is already hidden when menuScriptRef.Open is called
          // with 0.
          menuScriptRef.Open(0);
  }
    public  void ShareUs()
    {
        Close();
    }

 
 /// <summary>
 /// Called with no argument, the label shows the default text.
 /// </summary>
 public void AssignText(string str="Share to support")
 {
   dynmaicText.text = str;
 }
}
