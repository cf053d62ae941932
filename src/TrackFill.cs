/*
 * When anything enters this 2D trigger or collides with it, moves objectToMove on the one axis
 * named by axisToMove until that coordinate matches refObject's. The move takes timeTravel seconds
 * with a spring ease. The trigger handler and the collision handler hold identical branches.
 */
using UnityEngine;


public class TrackFill : MonoBehaviour {
	public float timeTravel =1;
	public string axisToMove ;
	public GameObject objectToMove;
	public GameObject refObject;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D col) 
	{
		// axisToMove must be exactly lowercase "x", "y" or "z". Any other value, including an
		// empty string, matches no case, and nothing moves.
		switch(axisToMove)
		{
		case "x":
			// axisToMove doubles as the iTween hash key, so only that coordinate is driven and the
			// other two are left unchanged. refObject's position is read at the moment of contact,
			// not tracked afterwards.
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.x,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		case "y":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.y,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		case "z":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.z,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		}

	}
	/// <summary>
	/// This repeats the trigger branches, so a change to one handler must be copied to the other to
	/// keep both paths alike.
	/// </summary>
	void OnCollisionEnter2D (Collision2D col) 
	{
		switch(axisToMove)
		{
		case "x":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.x,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		case "y":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.y,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		case "z":
			iTween.MoveTo(objectToMove,iTween.Hash(axisToMove , refObject.transform.position.z,
			                                       "time",timeTravel,
			                                       "delay",0,
			                                       "easetype",  "spring"));
			break;
		}
	}
}
