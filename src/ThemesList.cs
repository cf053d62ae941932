using UnityEngine;

/// <summary>
/// The editor's themes panel; opening it tells the inventory lists to close.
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
}
