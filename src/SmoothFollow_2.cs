/*
 * Each frame, eases this object toward a point height units above the target and distance units
 * along its local left (or right, when followBehind is false). The object's rotation is never
 * changed.
 */
using UnityEngine;

public class SmoothFollow_2 : MonoBehaviour {

	
	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public bool followBehind = true;
	public float rotationDamping = 10.0f;
	
	void Update () {
		Vector3 wantedPosition;
	
		if (followBehind)
			wantedPosition = target.TransformPoint(-distance, height, 0);
		else
			wantedPosition = target.TransformPoint(distance , height, 0);
		
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
	}
}
