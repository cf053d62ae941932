using UnityEngine;

/// <summary>
/// The help images of the editor tutorial, in step order.
/// </summary>
public class TutSprite : MonoBehaviour
{
	public Sprite[] tutImages;
}
