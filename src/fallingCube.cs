/*
 * When a 2D collider named coll_front_wheel or coll_rear_wheel hits this object, waits secsToWait.
 * It then gives the parent a 3D Rigidbody if it has none and pushes it with a small torque and a
 * force.
 */
using UnityEngine;
using System.Collections;

public class fallingCube : MonoBehaviour {

	public float secsToWait = 0.4f;
	float randomForce ;
	public Vector3 forceVals;

	void Start () {
	
	}
	void OnCollisionEnter2D (Collision2D cols) 
	{
		if(cols.gameObject.name == "coll_front_wheel" || cols.gameObject.name == "coll_rear_wheel" )
		{
			StartCoroutine("delaytoFall");
		}
	}

	IEnumerator delaytoFall()
	{
		yield return new WaitForSeconds (secsToWait);
		// Checking first prevents a repeat hit from adding a second Rigidbody.
		if(this.transform.parent.gameObject.GetComponent<Rigidbody>() == null)
		{
			this.transform.parent.gameObject.AddComponent<Rigidbody>();

		}
		// The Y force is drawn between -200 and -600, while X and Z come from forceVals.
		randomForce = Random.Range(-200,-600);
		this.transform.parent.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(0,10,0);
		this.transform.parent.gameObject.GetComponent<Rigidbody>().AddForce(forceVals.x,randomForce,forceVals.z);
	}




}
