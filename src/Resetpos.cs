/*
 * Records the starting pose in Start and restores it when a collider named exactly "Reset" enters
 * this trigger.
 */
using UnityEngine;

public class Resetpos : MonoBehaviour {

	private Vector3 Startpos;
	private Quaternion Startrot;

	void Start () 
	{
		Startpos = transform.position;
		Startrot  = transform.rotation;

	}

	void OnTriggerEnter (Collider col) 
	{
		if(col.gameObject.name == "Reset")
		{
			transform.position = Startpos;
			transform.rotation  = Startrot;
		}

	}





}
