using UnityEngine;

/// <summary>
/// On the lean joystick: the bikes steer by the joystick while it is shown.
/// </summary>
public class JoyStickTest : MonoBehaviour
{
	public static bool joystickActivated;

	void OnEnable()
	{
		joystickActivated = true;
	}

	void OnDisable()
	{
		joystickActivated = false;
	}
}
