/*
 * Waits delay seconds after any 3D collision, 2D trigger entry or 2D collision, then eases
 * objectToMove toward targetObj's position and rotation every frame. Nothing here clears
 * canRotate, so once started the chase continues.
 */
using UnityEngine;
using System.Collections;

public class AngleRotateTrigger : MonoBehaviour {

	public float delay;
	public GameObject objectToMove;
	public Transform targetObj;
	private float t;
	public float duration = 1f;
	private float speed = 0.6f ;
	private bool canRotate;

	// Update is called once per frame
	void Update () {
	
		if(canRotate)
		{
			// The fraction duration*deltaTime closes a share of the remaining gap each frame:
			// duration 1 at 60 fps closes about 1.7%, so the object approaches without exactly
			// arriving.
			objectToMove.transform.position = Vector3.Lerp(objectToMove.transform.position,targetObj.position,duration *Time.deltaTime  );
			objectToMove.transform.rotation = Quaternion.Slerp(objectToMove.transform.rotation,targetObj.rotation,duration *Time.deltaTime);
		}

	}

	void OnCollisionEnter (Collision col) 
	{
		print ( "col.gameObject.name" +   col.gameObject.name  );
		// Each hit starts another coroutine, and overlapping runs only set the same flag.
		StartCoroutine("delaytoRotate");
	}

	void OnTriggerEnter2D (Collider2D col) 
	{
		StartCoroutine("delaytoRotate");
	}
	void OnCollisionEnter2D (Collision2D col) 
	{
		StartCoroutine("delaytoRotate");
	}

	IEnumerator delaytoRotate()
	{
		yield return new WaitForSeconds (delay);
		canRotate = true;
	}
}
