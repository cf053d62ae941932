using UnityEngine;

/// <summary>
/// The editor's themes panel: opening it tells the inventory lists to close; a theme picks the
/// level's sky, which LevelParser saves with the level.
/// </summary>
public class ThemesList : MonoBehaviour
{
	public delegate void isThemesOpen();
	public static event isThemesOpen isThemesOpenEvent;

	public void ShowThemesList()
	{
		if (isThemesOpenEvent != null)
		{
			isThemesOpenEvent();
		}
	}

	public void SelectTheme(int number)
	{
		Menu.skyboxnumber = number;
		RenderSettings.skybox = LevelParser.mee.skybox[number];
	}
}
