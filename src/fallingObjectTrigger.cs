/*
 * The first collision from either wheel, matched by object name, starts a 0.4 s delay. After it,
 * every direct child of objtoFall gets a Rigidbody, a small spin and a push. The push takes x and
 * z from forceVals and a new random y value for each child; falling makes this happen only once.
 */
using UnityEngine;
using System.Collections;

public class fallingObjectTrigger : MonoBehaviour {
	private float randomForce;
	public GameObject objtoFall;
	public Vector3 forceVals;
	private bool falling;
	// Use this for initialization
	void Start () {
	
	}

	
	void OnCollisionEnter(Collision cols){

		if ((cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel") && !falling) {
			falling = true;
			StartCoroutine("delaytoFall");
		}
	}
	IEnumerator delaytoFall()
	{
		yield return new WaitForSeconds(.4f);
		dropChildren ();
	}

	void dropChildren(){

		foreach(Transform child in objtoFall.transform){
			child.gameObject.AddComponent <Rigidbody>();
			randomForce = Random.Range (-200, -600);
			child.GetComponent<Rigidbody>().AddRelativeTorque(0, 10, 0);
			child.GetComponent<Rigidbody>().AddForce(forceVals.x,randomForce , forceVals.z);
		}

	}
}
