/*
 * Panel for choosing a paid multiplayer world: Open and Close toggle its own GameObject, and each
 * navigation method hides it before opening the menu or the world list. Selecting a world deducts
 * nothing here. It compares the coin balance with a price table and, if there are enough coins,
 * sets the shared multiplayer flag and the selected world.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMultiPlayerWorld : MonoBehaviour
{
    public Menu_BikeMaster menuScriptRef;
    public SelectWorld_BM selectWorldRef;

    public Profile_BM _profileRef;

    public GameObject[] objectsType1;

    public GameObject[] objectsType2;

    public GameObject[] objectsType3;
    public StorePage_BM StorePageRef;
    /// <summary>
    /// Indexed by worldNo - 3, so world 3 costs 2000, world 4 costs 5000 and world 5 costs 10000;
    /// other world numbers fall outside the array.
    /// </summary>
    public static int[] PayToPlay = { 2000, 5000, 10000 };
    public Text FreeCashText;
    public static SelectMultiPlayerWorld Instance;
    float moveValue = 1000f;
    // Use this for initialization
    void Start()
    {
        Instance = this;
        SetFreeCashProperties();
    }

    public void SetFreeCashProperties()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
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
        menuScriptRef.Open(0f);
    }

    public void OpenWoldSelection()
    {
        Close();
        selectWorldRef.Open();
    }
    public void SelectWorld(int worldNo)
    {
        int currentcash = StoreManager.GetCoins();
        // Too few coins opens the store and returns early, leaving the multiplayer flag and
        // selected world unchanged.
        if (currentcash < PayToPlay[worldNo - 3])
        {
            StorePageRef.Open();
            Debug.LogError("Not enough coins , Open store" + currentcash);
            return;
        }
        Menu_BikeMaster.IsMultiPlayer = true;
        SelectWorld_BM.selectedWorld = worldNo;
    }

    public void GetFreeCash()
    {
    }

    public void ShowProfile()
    {
        _profileRef.Open();
    }

}
