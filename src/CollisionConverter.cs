using UnityEngine;

/// <summary>
/// On a scenery piece: its 3D colliders start disabled, since the riding bike is 2D. When the bike
/// crashes into the piece, they are turned on so the 3D ragdoll and bike land on it.
/// </summary>
public class CollisionConverter : MonoBehaviour
{
	public void ConvertCollisionTo3D()
	{
		foreach (Collider c in GetComponentsInChildren<Collider>())
			c.enabled = true;
	}
}
