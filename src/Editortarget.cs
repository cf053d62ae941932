using UnityEngine;

/// <summary>
/// The level editor's pause flag, as Leveltarget holds it for the levels.
/// </summary>
public class Editortarget : MonoBehaviour
{
	public static bool ispaused;
}
