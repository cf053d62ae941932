using UnityEngine;

public class Gotolevel : MonoBehaviour {
	public Camera Cam;

	RaycastHit hit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			Ray ray = Cam.ScreenPointToRay (Input.mousePosition);
			// A 3D raycast, so only 3D colliders within 100 units are hit.
			if (Physics.Raycast (ray,out hit, 100)){
				if(hit.transform.name.Contains("Level")){
					// Expects names like "Level12"; the text after the first 5 characters must
					// parse as an int or int.Parse throws.
					print("i value "+int.Parse(hit.transform.name.Substring(5)));
				}
			}
		}
		
	}
}
