/*
 * After a 3D collision or 2D trigger entry, waits delay seconds, then for delay+3 more seconds
 * eases this object's parent toward a target pose. An object tagged moveObj chases targetObj; any
 * other chases targetObj's parent. The hits counter lets a later hit extend the motion.
 */
using UnityEngine;
using System.Collections;

public class circleComponent1 : MonoBehaviour 
{
	private Vector3 tempRot;
	public float delay;
	public Transform targetObj;
	private float t;
	public float duration = 1f;
	private float speed = 0.6f ;
	private bool canRotate;
	private int hits;
	
	void Start () {
	
	}
	
	void Update () 
	{
		if(canRotate)
		{
			// If targetObj is unassigned, the flag still toggles but nothing moves.
			if(targetObj)
			{
				if (gameObject.tag == "moveObj")
				{
					// Moving the parent carries this object with it. duration*deltaTime closes a
					// fixed share of the remaining gap each frame.
					transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position,targetObj.transform.position,duration *Time.deltaTime  );
					transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation,targetObj.transform.rotation,duration *Time.deltaTime);
				}
				else 
				{
					// Here targetObj must have a parent.
					transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position,targetObj.parent.transform.position,duration *Time.deltaTime  );
					transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation,targetObj.parent.transform.rotation,duration *Time.deltaTime);
				}
			}
		}
	}

	void rotate () 
	{
		    transform.position = Vector3.Lerp (transform.position, targetObj.position, Time.deltaTime * speed);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetObj.rotation, Time.deltaTime * speed);
	}
	
	void OnCollisionEnter (Collision col) 
	{
		StartCoroutine("delaytoRotate");
	}

	void OnTriggerEnter2D (Collider2D col) 
	{
		StartCoroutine("delaytoRotate");
	}

	IEnumerator delaytoRotate()
	{
		// With delay 1, a hit at 0 s would stop the move at 5 s. A second hit at 2 s raises hits
		// to 2, so the first run's stop is skipped and motion ends at 7 s.
		int hit = ++hits;
		yield return new WaitForSeconds (delay);
		canRotate = true;
		yield return new WaitForSeconds (delay+3);
		// Overlapping hits each run this; only the latest hit's run stops the move.
		if(hit == hits)
			canRotate = false;
	}

}
