/*
 * Moves objectToMove on the axis named by axisToMove to refObject's coordinate over timeTravel
 * seconds when a 3D collision occurs. It passes no ease type, so iTween's default easing applies.
 */
using UnityEngine;

public class TrackFill2 : MonoBehaviour {

	public float timeTravel =1;
	public string axisToMove ;
	public GameObject objectToMove;
	public GameObject refObject;

	void Start () {
	
	}

	void OnCollisionEnter (Collision col) 
	{
		// Values other than "x", "y" or "z" match no case, and the collision is ignored.
		switch(axisToMove)
		{
		case "x":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.x,
			                                       "time",timeTravel,
			                                       "delay",0));
			break;
		case "y":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.y,
			                                       "time",timeTravel,
			                                       "delay",0));
			break;
		case "z":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.z,
			                                       "time",timeTravel,
			                                       "delay",0));
			break;
		}
	}
}
