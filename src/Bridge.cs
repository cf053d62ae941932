/*
 * Drops a bridge when the rear wheel leaves it and later puts it back. Each such exit spawns the
 * blast at the effect object's start position and removes it after 1.25 s. A coroutine turns on
 * physics 0.1 s later, then after another 6.3 s restores the stored pose and freezes the body
 * again.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour {
private Vector3 startpos;
	private Vector3 effectpos;
private Quaternion startrot;
	public GameObject effect;
	public GameObject Blast;
	void Start () 
	{
	startpos = transform.position;
	startrot = transform.rotation;
	// The effect's position is read before it is hidden; only that position is used later.
	effectpos = effect.transform.position;
		effect.gameObject.SetActive (false);
	
	}
	
	void OnCollisionExit (Collision  col) {
		if (col.gameObject.tag == "Rearwheel") {
			// Every exit starts a new coroutine, so exits in quick succession run overlapping
			// drops and resets.
			StartCoroutine (waitforblast ());
			Destroy (Instantiate (Blast, effectpos, Quaternion.identity),1.25f);



		}
	}

	IEnumerator waitforblast ()
	{
		yield return new WaitForSeconds (0.1f);
		GetComponent<Rigidbody>().useGravity = true;
		GetComponent<Rigidbody>().isKinematic = false;
		yield return new WaitForSeconds (1.3f);
		yield return new WaitForSeconds (5f);
		transform.position = startpos;
		transform.rotation = startrot;
		GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<Rigidbody>().useGravity = false;
	
	}


}
