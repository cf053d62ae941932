using UnityEngine;
using System.Collections;

/// <summary>
/// Like Rotatethistrack, but it tilts every child of parent, not this object.
/// </summary>
public class Rotatetrack : MonoBehaviour {

	public Transform parent;
	public string axisname;
	public float rotationvalue;
	public float tweentime;

	private Quaternion startrot;

	void Start () 
	{
		foreach(Transform track in parent)
		{
			// Only one rotation is kept: after the loop it holds the last child's rotation.
			startrot = track.rotation;
		}
	}

	void OnCollisionEnter (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			foreach(Transform track in parent)
			{
				iTween.RotateTo(track.gameObject,iTween.Hash(axisname, rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));
			}

		}
	}

	void OnCollisionExit (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// Each exit queues its own 10 s reset.
			StartCoroutine(waitforreset());
		}
	}

	IEnumerator waitforreset ()
	{
		yield return new WaitForSeconds(10f);
		foreach(Transform track in parent)
		{
			// The single stored rotation is applied to every child.
			track.rotation = startrot;
		}

	}








}
