/*
 * Builds the chosen level as the game scene starts. Awake reads SelectWorld_BM.selectedWorld and
 * the static levelToLoad, instantiates the matching prefab and sets that world's skybox, fog and
 * ambient light. In multiplayer, Start then measures the race length from the finish trigger
 * inside the new level and hides the loading picture.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Pairs one level prefab with the skybox it is shown under.
/// </summary>
[System.Serializable]
public class MultiPlayerWorlds
{
	public GameObject Level;
    public Material SkyBox;
}
/// <summary>
/// One world's list of levels; MultiPlayerWorldList holds one package per multiplayer world.
/// </summary>
[System.Serializable]
public class MultiPlayerPackage
{
	public MultiPlayerWorlds[] Levels;
}
public class LevelsManager : MonoBehaviour {

    public GameObject[] Level_obj;
    public Material[] WorldSky;


    public GameObject[] levels;
    public GameObject[] levels_w2;
    public GameObject[] MultiPlayerLevels;
	public MultiPlayerWorlds[] MultiPlayerWorldLevels;
	public MultiPlayerPackage[] MultiPlayerWorldList;

    GameObject levelInstance;

    public int LevelNum = -1;

    void OnDisable()
    {
        Debug.Log("hello---------------");
    }
    void Awake () {

        print("GOT NO: a d " + RenderSettings.ambientSkyColor);

        // Both scenery roots start hidden; the switch turns on Level_obj[1] for world 2 and
        // Level_obj[0] for worlds 1, 3, 4 and 5.
        Level_obj[0].SetActive(false);
        Level_obj[1].SetActive(false);

        Debug.Log("--- " + SelectWorld_BM.selectedWorld);


		// Worlds 1 and 2 use their own level arrays; worlds 3 to 5 map to MultiPlayerWorldList
		// entries 0 to 2. Any other value leaves levelInstance null.
		switch (SelectWorld_BM.selectedWorld) {

        case 1:
            print(levels.Length + " GOT NO:  " + levelToLoad);
            print("SC:a " + levels[levelToLoad]);
			levelInstance =  Instantiate(levels[levelToLoad]);
            RenderSettings.skybox = WorldSky[0];
            RenderSettings.fog = false;
            Level_obj[0].SetActive(true);
            RenderSettings.ambientSkyColor = new Vector4(0.735f, 0.664f, 0.535f, 1);
            break;

        case 2:

            print("GOT NO:" + levelToLoad);

            print("SC:b " + levels_w2[levelToLoad]);
			// World 2 sets only the skybox and scenery; fog and ambient color keep whatever values
			// they already hold.
			levelInstance = Instantiate(levels_w2[levelToLoad]);
            RenderSettings.skybox = WorldSky[1];
            Level_obj[1].SetActive(true);
            break;
        case 3:
			// For worlds 3 to 5, levelToLoad indexes that world's Levels array, so level 2 of
			// world 4 is MultiPlayerWorldList[1].Levels[2].
			levelInstance = Instantiate(MultiPlayerWorldList[0].Levels[levelToLoad].Level);
			RenderSettings.skybox = MultiPlayerWorldList[0].Levels[levelToLoad].SkyBox;
            Level_obj[0].SetActive(true);
            RenderSettings.fog = false;
            RenderSettings.ambientSkyColor = new Vector4(0.976f, 0.89f, 0.725f, 1);
            break;
        case 4:
			levelInstance = Instantiate(MultiPlayerWorldList[1].Levels[levelToLoad].Level);
			RenderSettings.skybox = MultiPlayerWorldList[1].Levels[levelToLoad].SkyBox;
            Level_obj[0].SetActive(true);
            RenderSettings.fog = false;
            RenderSettings.ambientSkyColor = new Vector4(0.976f, 0.89f, 0.725f, 1);
            break;
        case 5:
			levelInstance = Instantiate(MultiPlayerWorldList[2].Levels[levelToLoad].Level);
			RenderSettings.skybox = MultiPlayerWorldList[2].Levels[levelToLoad].SkyBox;
            Level_obj[0].SetActive(true);
            RenderSettings.fog = false;
            RenderSettings.ambientSkyColor = new Vector4(0.976f, 0.89f, 0.725f, 1);
                 break;


   }
        
    }
	/// <summary>
	/// Runs after Awake, so levelInstance is already instantiated; the level prefab must contain a
	/// LevelFinishTrigger in multiplayer.
	/// </summary>
	void Start()
	{
		if (Menu_BikeMaster.IsMultiPlayer) {
			// Race length is the x gap between start and finish: start x 10 and finish x 360 give
			// 350, and Abs keeps it positive if the finish lies behind.
			BikeUpgrade.Instance.FinalPosition = levelInstance.GetComponentInChildren<LevelFinishTrigger>().transform.position;
			BikeUpgrade.Instance.distance = Mathf.Abs(
				BikeUpgrade.Instance.StartPosition.x - BikeUpgrade.Instance.FinalPosition.x);

			Debug.Log (" multiplayer Distance is " + BikeUpgrade.Instance.distance);
			// The level is built: the loading picture, left up for the multiplayer game scene, goes.
			if (loading.Instance)
				loading.Instance.HandleActive (false);

		}
	}

    /// <summary>
    /// Returns an empty string for every lvl.
    /// </summary>
    public static string GetThemeFrmLvl(int lvl)
    {
        string sTheme = string.Empty;
    
    
        return sTheme;
    }


    /// <summary>
    /// Index into the chosen world's level array; being static, it keeps its value across scene
    /// loads.
    /// </summary>
    public static int levelToLoad = 1;
}
