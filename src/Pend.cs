/*
 * Swings the object between two rotations about the Angles axis along a sine of time, and holds it
 * while an assigned pendTrigger's canMovePend flag is unset.
 */
using UnityEngine;

public class Pend : MonoBehaviour
{
	public float angle = -40f;
	public float speed = 1.5f;
	
	public float frictionFactor = 0.999f;
	public float factor = 1f;
	
	public Vector3 Angles;
	public GameObject pendTrigger;
	
	private Quaternion qStart, qEnd;
	
	
	void Start ()
	{
		// With angle -40 the swing spans -40° to +40°, and (sin+1)/2 maps sin = 1 onto qEnd.
		qStart = Quaternion.AngleAxis (angle, Angles);
		qEnd = Quaternion.AngleAxis (-angle, Angles);
	}
	
	void Update ()
	{
		if(pendTrigger)
		{
			if(pendulumTrigger.canMovePend)
				transform.rotation = Quaternion.Lerp (qStart, qEnd, (Mathf.Sin (Time.time * speed) * factor + 1f) / 2f);
		}
		else
		{
			transform.rotation = Quaternion.Lerp (qStart, qEnd, (Mathf.Sin (Time.time * speed) * factor + 1f) / 2f);
		}
	}
}
