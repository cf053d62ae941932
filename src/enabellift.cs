/*
 * The first collision with a layer 8 object enables the Loopmove component on the parent, and the
 * isactivate flag keeps this from running again.
 */
using UnityEngine;

public class enabellift : MonoBehaviour {
	bool isactivate=false;
	// Use this for initialization
	void Start () {
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.layer == 8) {
			if (!isactivate) {
				isactivate = true;
				transform.parent.GetComponent<Loopmove>().enabled=true;
			}
		}
	}
	void OnCollisionStay(Collision col) {
		if (col.gameObject.layer == 8) {
			isactivate = true;
		}
	}
	void OnCollisionExit(Collision col)
	
	
	{
		
	}

}
