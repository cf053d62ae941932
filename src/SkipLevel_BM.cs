/*
 * Offers to skip the current level for a fixed coin price. Each time the panel is enabled, it sets
 * game time back to normal speed, replays an entrance animation from the stored rest positions and
 * scales, and shows the player's coin count. SkipLevel either takes 10000 coins and moves on to
 * the next level or, if the player has too few coins, opens the store.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public class SkipLevel_BM : MonoBehaviour
{

    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public LevelComplte_BikeMaster levelCompRef;
    public Levelfail _levelFailRef;
    public LevelFail_BikeMaster levelFail_BMRef;
    public GameController gameControllerRef;
    public StorePage_BM storeRef;
    public Text coinsHave;
    int coinsToSpend=10000;
    float moveValue=100;
    // Rest places and sizes of the animated parts, taken before the first entrance moves them.
    Vector3[] restPos1, restScale2;
    /// <summary>
    /// Awake runs before the first OnEnable, so these arrays hold the positions and sizes set in
    /// the scene. Each array is indexed the same way as its object array.
    /// </summary>
    void Awake()
    {
      restPos1 = Array.ConvertAll(objectsType1, o => o.transform.localPosition);
      restScale2 = Array.ConvertAll(objectsType2, o => o.transform.localScale);
    }
    void OnEnable()
    {
      Time.timeScale=1;
  for (int i = 0; i <objectsType1.Length; i++)
    {
      // A panel reopened mid-entrance is stopped and put back at rest, so the new entrance ends there.
      iTween.Stop(objectsType1[i]);
      objectsType1[i].transform.localPosition = restPos1[i];
      // MoveFrom starts the object 100 units left of its world x and slides it back to its rest
      // place in 0.5 s.
      iTween.MoveFrom(objectsType1[i],iTween.Hash("x",objectsType1[i].transform.position.x- moveValue,"time",0.5f,"delay",0.0f)); 
          
    }
    
     float delay=0.5f;
    for (int i = 0; i <objectsType2.Length; i++)
    {
      iTween.Stop(objectsType2[i]);
      objectsType2[i].transform.localScale = restScale2[i];
      iTween.ScaleFrom(objectsType2[i],iTween.Hash("Scale",Vector3.zero,"time", 1f,"delay", delay));  
      delay+=0.2f;
      
    }
    
    coinsHave.text = string.Empty + StoreManager.GetCoins();
    Debug.Log("coinsHave" + StoreManager.GetCoins());
    
    }
   
   
    public void Close()
    {
      gameObject.SetActive(false);
      _levelFailRef.gameObject.SetActive(true);
       Time.timeScale = 1;
    }
    public void Open()
    {
      gameObject.SetActive(true);
      Debug.Log("open the store...");
    }
    
  
    public void SkipLevel()
    {
    Debug.Log ("Befor skip" + StoreManager.GetCoins());
    // A balance of exactly 10000 is enough. The coins are deducted before the skip goes ahead.
    if(StoreManager.GetCoins()>=coinsToSpend )
    {
      StoreManager.DeductCoins(coinsToSpend);
      SkipSuccess();
    }
    else
    {
     
      storeRef.Open();
    }
   }
   
   void SkipSuccess()
	 {
     // Close hides this panel and shows the fail panel again before UnlockNextLevel and NextLevel
     // run.
     Close();
     gameControllerRef.UnlockNextLevel();
     levelCompRef.NextLevel();
     
     Debug.Log ("After skip success " + StoreManager.GetCoins());
  }
   
   
   public void GoHome()
   {
     loading.LoadTheLevel("2StuntmasterMenu");
   }
}
