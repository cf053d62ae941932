using UnityEngine;

/// <summary>
/// Holds the level buttons' skins, one a level in level order.
/// </summary>
public class LevelButtonsCreator_BM : MonoBehaviour
{
	public Sprite[] _sprits;
}
