using UnityEngine;

/// <summary>
/// The share offer panel that the controllers hold a reference to.
/// </summary>
public class oneTimeShare : MonoBehaviour
{
}
