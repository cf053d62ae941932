/*
 * Moves two road pieces along z by one unit per frame and snaps each one back to z 0 once it
 * reaches 447.2114, which makes a looping road.
 */
using UnityEngine;

public class menuCartRide : MonoBehaviour {
	public GameObject mainRoad1,mainRoad2;
	public static int showedtimes;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// The step is per frame, not scaled by time, so the scroll speed follows the frame rate.
		if (mainRoad1.transform.position.z < 447.2114) 
			mainRoad1.transform.localPosition=new Vector3(mainRoad1.transform.position.x, mainRoad1.transform.position.y,mainRoad1.transform.position.z + 1);
		// Checked after the step, so a road that has just crossed the limit is reset in the same
		// frame.
		if (mainRoad1.transform.position.z >= 447.2114) 
			mainRoad1.transform.localPosition=new Vector3(mainRoad1.transform.position.x, mainRoad1.transform.position.y,0);
			
		if (mainRoad2.transform.position.z < 447.2114) 
			mainRoad2.transform.localPosition=new Vector3(mainRoad2.transform.position.x, mainRoad2.transform.position.y,mainRoad2.transform.position.z +1);
		if (mainRoad2.transform.position.z >= 447.2114) 
			mainRoad2.transform.localPosition=new Vector3(mainRoad1.transform.position.x,mainRoad2.transform.position.y,0);
	}
}
