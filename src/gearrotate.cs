using UnityEngine;

public class gearrotate : MonoBehaviour {
	public bool dirX;
	public bool dirY;
	public bool dirZ;
	public float speed;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Each flagged axis turns by speed degrees per frame, so the spin rate follows the frame
		// rate.
		if (dirZ) {
			transform.Rotate(0,0,speed);
		}
		if (dirY) {
			transform.Rotate(0,speed,0);
		}
		if (dirX) {
			transform.Rotate(speed,0,0);
		}
	}
	void OnCollisionExit(Collision col)
	
	{
		// Leaving the gear unparents the Player-tagged object, so the spin stops carrying it.
		if (col.gameObject.tag == "Player") {
			col.gameObject.transform.parent=null;
		}
	}
}
