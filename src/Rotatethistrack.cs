using UnityEngine;
using System.Collections;

/// <summary>
/// Tilts this piece when the rear wheel lands on it, then snaps it back 10 s after the wheel
/// leaves.
/// </summary>
public class Rotatethistrack : MonoBehaviour {

	public string axisname;
	public float rotationvalue;
	public float tweentime;

	private Quaternion startrot;

	void Start () 
	{
		startrot = transform.rotation;
	}

	void OnCollisionEnter (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// axisname is the iTween key ("x", "y" or "z") and rotationvalue is the target angle
			// in degrees.
			iTween.RotateTo(gameObject,iTween.Hash(axisname, rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));
		}
	}

	void OnCollisionExit (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// Every exit starts its own timer, so a wheel that comes back within 10 s is still
			// snapped back by the earlier timer.
			StartCoroutine(waitforreset());
		}
	}

	IEnumerator waitforreset ()
	{
		yield return new WaitForSeconds(10f);
		// This is an instant jump, not a tween.
		transform.rotation = startrot;
	}





}
