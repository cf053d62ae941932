using UnityEngine;

/// <summary>
/// The bike and rider shown on the upgrade page: item numbers start at 1, and UpdateBike shows the
/// chosen bike model and puts the chosen helmet, jersey and pants textures on the rider.
/// </summary>
public class BikeUpgrade_Menu : MonoBehaviour
{
	public int current_bikeMenu = 1;
	public int current_helmetMenu = 1;
	public int current_jacketMenu = 1;
	public int current_pantMenu = 1;

	public GameObject[] bikes;	// one model a bike
	public Renderer helmet;
	public Renderer jacket;
	public Renderer pant;

	public void UpdateBike()
	{
		for (int i = 0; i < bikes.Length; i++)
			bikes[i].SetActive(i == current_bikeMenu - 1);
		helmet.material.mainTexture = Resources.Load("Helmets/Helmet" + current_helmetMenu) as Texture2D;
		jacket.material.mainTexture = Resources.Load("Jersey/jersy" + current_jacketMenu) as Texture2D;
		pant.material.mainTexture = Resources.Load("Pants/pant" + current_pantMenu) as Texture2D;
	}
}
