/*
 * Applies the landing tween and the delayed reset to every child of parent at once. Start
 * rotations are stored by child index. Children therefore must not be added, removed or reordered
 * after Start, or the reset would pair rotations with the wrong tracks.
 */
using UnityEngine;
using System.Collections;

public class Rotatetrack : MonoBehaviour {

	public Transform parent;
	public string axisname;
	public float rotationvalue;
	public float tweentime;

	private Quaternion[] startrot;
	private int landings;

	void Start () 
	{
		startrot = new Quaternion[parent.childCount];
		int i = 0;
		foreach(Transform track in parent)
		{
			startrot[i++] = track.rotation;
		}
	}

	void OnCollisionEnter (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			landings++;
			foreach(Transform track in parent)
			{
				// Every child gets the same target angle and timing, so the tracks turn together.
				iTween.RotateTo(track.gameObject,iTween.Hash(axisname, rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));
			}

		}
	}

	void OnCollisionExit (Collision col) 
	{
		if(col.gameObject.tag == "Rearwheel")
		{
			// Each exit queues its own 10 s reset; a landing in between makes it stale.
			StartCoroutine(waitforreset());
		}
	}

	IEnumerator waitforreset ()
	{
		int landing = landings;
		yield return new WaitForSeconds(10f);
		// A newer landing has bumped the counter, so this timer leaves the tracks alone.
		if(landing != landings)
			yield break;
		int i = 0;
		foreach(Transform track in parent)
		{
			track.rotation = startrot[i++];
		}

	}








}
