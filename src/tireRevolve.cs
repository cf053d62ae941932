using UnityEngine;

/// <summary>
/// Spins this object every frame by the set angles per axis; the speed follows the frame rate
/// because deltaTime is not used.
/// </summary>
public class tireRevolve : MonoBehaviour {

	public float _x;
	public float _y;
	public float _z;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(_x,_y,_z));
	}
}
