/*
 * Drags rigidbodies with the mouse. A left click whose ray hits a non-kinematic rigidbody within
 * 100 units selects it and records the camera-to-object distance. While NeedMouseOver is set, the
 * cursor is still over that object and "Drag Button" is held, DragObject moves the object to the
 * point at that distance along the cursor ray. With NeedMouseOver unset, nothing is dragged.
 */
using UnityEngine;

public class camnew10 : MonoBehaviour
{

	public bool KeepXDistance = true;
	public bool KeepYDistance = true;
	public bool KeepZDistance = true;

	public bool NeedMouseOver;

	private GameObject selectedObject;
	private Camera mainCamera;
	private RaycastHit hit;
	private Ray ray;

	private float fixedDist;

	void Start ()
	{
		mainCamera = FindCamera ();
	}

	void Update ()
	{
		ray = mainCamera.ScreenPointToRay (Input.mousePosition);
		if (Input.GetMouseButtonDown (0)) {
			if (Physics.Raycast (ray, out hit, 100)) {
				if (hit.rigidbody && !hit.rigidbody.isKinematic) {

						selectedObject = hit.rigidbody.gameObject;
						// Measured to the object's transform, not to the hit point.
						fixedDist = Vector3.Distance (mainCamera.transform.position, hit.transform.position);
				} else {
						// A click on anything else returns early and leaves any earlier selection
						// in place.
						return;
				}

			} else {
				return;
			}
		}
		if (NeedMouseOver) {
			if (Physics.Raycast (ray, out hit, 100)) {
				if ((hit.rigidbody && !hit.rigidbody.isKinematic)) {

						if (hit.rigidbody.gameObject == selectedObject && Input.GetButton ("Drag Button") && selectedObject != null) {
								DragObject (selectedObject);
						}

				}
			}
		}
	}

	void DragObject (GameObject go)
	{
		mainCamera = FindCamera ();
		ray = mainCamera.ScreenPointToRay (Input.mousePosition);
		// Example: with fixedDist 10, the point is 10 units from the camera along the cursor ray.
		Vector3 rayPoint = ray.GetPoint (fixedDist);

		// When a flag is false, that axis keeps the object's current value.
		if (!KeepZDistance)
				rayPoint.z = go.transform.position.z;
		if (!KeepYDistance)
				rayPoint.y = go.transform.position.y;
		if (!KeepXDistance)
				rayPoint.x = go.transform.position.x;
		go.transform.position = rayPoint;
	}

	Camera FindCamera ()
	{
		return Camera.main;
	}


}
