/*
 * Tweens this object's rotation on axisname to rotationvalue when a Rearwheel-tagged body lands on
 * it. Ten seconds after that body leaves, the rotation snaps back to its Start value unless
 * another landing happened in between.
 */
using UnityEngine;
using System.Collections;

public class Rotatethistrack : MonoBehaviour {

	public string axisname;
	public float rotationvalue;
	public float tweentime;

	private Quaternion startrot;
	private int landings;

	void Start () 
	{
		startrot = transform.rotation;
	}

	void OnCollisionEnter (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			landings++;
			iTween.RotateTo(gameObject,iTween.Hash(axisname, rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));
		}
	}

	void OnCollisionExit (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// Every exit starts its own timer; a landing in between makes the earlier timer stale.
			StartCoroutine(waitforreset());
		}
	}

	IEnumerator waitforreset ()
	{
		// A snapshot of the landing counter; if it still matches after the wait, no landing
		// occurred.
		int landing = landings;
		yield return new WaitForSeconds(10f);
		if(landing == landings)
			transform.rotation = startrot;
	}





}
