/*
 * Sets the static canMovePend when either wheel, matched by object name, collides with this
 * object; nothing shown here ever clears it.
 */
using UnityEngine;

public class pendulumTrigger : MonoBehaviour {

	public static bool canMovePend;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision cols){
		
		if (cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel") {

			canMovePend = true;
		}
	}
}
