using UnityEngine;

/// <summary>
/// Player profile popup of the multiplayer worlds page.
/// </summary>
public class Profile_BM : MonoBehaviour
{
	public void Open()
	{
		gameObject.SetActive(true);
	}
}
