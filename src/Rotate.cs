/*
 * Spins the object without end about one local axis chosen by _myAxis.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

	private Vector3 angle;

	public enum Axis
	{
		x,
		y,
		z
	};
	public Axis _myAxis;

	public float speed = 100f ;

	void Start () 
	{
		angle = transform.localEulerAngles;
	}

	void Update () 
	{
		if (_myAxis == Axis.x) 
		{
			// Scaling by deltaTime makes speed degrees per second, so 100 gives a full turn in 3.6
			// s.
			transform.Rotate (Vector3.right * speed * Time.deltaTime);
		} 
		else if (_myAxis == Axis.y) 
		{
			transform.Rotate (Vector3.up * speed * Time.deltaTime);
		} 
		else if (_myAxis == Axis.z) 
		{
			transform.Rotate (Vector3.forward * speed * Time.deltaTime);
		} 
	}
}
