using UnityEngine;

/// <summary>
/// Slides the object along its local axes by val every frame.
/// </summary>
public class MovingTrain : MonoBehaviour {

	public Vector3 val;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	// val is not scaled by deltaTime, so speed follows frame rate: a z of 0.1 is 6 units/s at 60
	// fps and 3 at 30.
	this.transform.Translate (val);
	}
}
