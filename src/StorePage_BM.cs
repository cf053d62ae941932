/*
 * Runs the store panel. On each enable it replays a staggered entrance for four object groups:
 * drop from above, rise from below, fade in, and slide in from x of -1000. It also sets the page
 * buttons. gotoPage slides the slider to a stored page position, and BuyItem passes the item index
 * to AdManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Random = UnityEngine.Random;


public class StorePage_BM : MonoBehaviour {
   
    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    public GameObject[] objectsType4;
    public Text[] itemsTxt;
    public GameObject Slider;
    public  Transform[] pagePoses;
    public Transform[] prvNxtBtns;
    int AtPosition;
    float moveValue=1000;
    // Rest places of the sliding parts, taken before the first intro moves them.
    Vector3[] restPos1, restPos2, restPos4;

   /// <summary>
   /// These are the rest positions from the scene. Group three only fades in, so no positions are
   /// stored for it.
   /// </summary>
   void Awake()
   {
       restPos1 = System.Array.ConvertAll(objectsType1, o => o.transform.localPosition);
       restPos2 = System.Array.ConvertAll(objectsType2, o => o.transform.localPosition);
       restPos4 = System.Array.ConvertAll(objectsType4, o => o.transform.localPosition);
   }
    
   void OnEnable()
   {
       
       float delay=0.2f;
   // Group one starts at 0.2 s, and each later object waits 0.2 s more: 0.2, 0.4 and 0.6 s for
   // three objects.
   for (int i = 0; i <objectsType1.Length; i++)
    {
        iTween.Stop(objectsType1[i]);
        // A store closed mid-intro is put back at rest first, so the new intro ends there.
        objectsType1[i].transform.localPosition = restPos1[i];
        iTween.MoveFrom(objectsType1[i],iTween.Hash("y",objectsType1[i].transform.position.y +moveValue,"time",1f,"delay",delay)); 
     delay+=0.2f;    
    }
       // The same delay keeps growing through the objectsType4 loop below, so that group starts
       // after the buttons.
       delay=0.2f;
       
       Debug.Log("show store btns"+Time.timeScale);
  // Group two steps by 0.1 s. With four objects it uses 0.2 to 0.5 s, so group four starts at 0.6
  // s.
  for (int i = 0; i <objectsType2.Length; i++)
    {
        iTween.Stop(objectsType2[i]);
        objectsType2[i].transform.localPosition = restPos2[i];
      iTween.MoveFrom(objectsType2[i],iTween.Hash("y",objectsType2[i].transform.position.y- moveValue,"time",0.5f,"delay",delay)); 
         delay+=(0.1f); 
    }
    
     for (int i = 0; i <objectsType3.Length; i++)
    {
       iTween.Stop(objectsType3[i]);
      iTween.FadeFrom(objectsType3[i],iTween.Hash("a",0,"time",1)); 
      
    }
    
     for (int i = 0; i <objectsType4.Length; i++)
    {
       iTween.Stop(objectsType4[i]);
       objectsType4[i].transform.localPosition = restPos4[i];
      iTween.MoveFrom(objectsType4[i],iTween.Hash("x",-1000,"time",1,"delay",delay)); 
      delay+=0.2f;
    }
      handlePrvNxtButtons();
      
      AssaingPrices();
   }
  void AssaingPrices()
  {
    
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
    }
    /// <summary>
    /// page must be a valid index into pagePoses and prvNxtBtns.
    /// </summary>
    public void gotoPage(int page)
    {
       // The slide takes 0.5 s in local space, while AtPosition and the buttons change
       // immediately.
       iTween.MoveTo(Slider,iTween.Hash("position",pagePoses[page].localPosition,"time",0.5f,"isLocal",true));
       AtPosition  =  page;
       handlePrvNxtButtons();
       
    }
    void handlePrvNxtButtons()
    {
        foreach (Transform item in  prvNxtBtns)
        {
            item.gameObject.SetActive(true);    
        }
        
        // AtPosition stays 0 until gotoPage is first called, so until then the first button is the
        // one hidden.
        prvNxtBtns[AtPosition].gameObject.SetActive(false);
    }
  
  public void BuyItem(int itemIndex)
  {
    AdManager.instance.BuyItem(itemIndex, true, gameObject);
  }
}
