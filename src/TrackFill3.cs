/*
 * On a 2D trigger entry, moves each objectToMove[i] on the axis named by axisToMove to the
 * matching coordinate of refObject[i]. Each piece starts 0.2 s after the one before, so the pieces
 * arrive in a wave.
 */
using UnityEngine;

public class TrackFill3 : MonoBehaviour {

	public float timeTravel =1;
	public float distanceToMaintain = 5f ;
	public string axisToMove ;
	public GameObject[] objectToMove;
	public GameObject[] refObject;

	private int pieceNumber;
	void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D col) 
	{
		// An axisToMove other than "x", "y" or "z" moves nothing.
		switch(axisToMove)
		{
		case "x":
			// refObject is indexed with the same i, so it needs at least objectToMove.Length
			// entries.
			for(int i=0; i<objectToMove.Length;i++)
			{
				pieceNumber = i;

				if(pieceNumber==0)
				{
					pieceNumber=1;
				}
				// i*0.2f staggers the starts: four pieces begin at 0, 0.2, 0.4 and 0.6 s. Each
				// move lasts timeTravel, so they finish in the same order.
				iTween.MoveTo(objectToMove[i],iTween.Hash(axisToMove , refObject[i].transform.position.x,
				                                          "time",timeTravel,
				                                          "delay",i*0.2f));
			}
			break;
		case "y":
			for(int i=0; i<objectToMove.Length;i++)
			{
				pieceNumber = i;
				
				if(pieceNumber==0)
				{
					pieceNumber=1;
				}
				iTween.MoveTo(objectToMove[i],iTween.Hash(axisToMove , refObject[i].transform.position.y,
				                                          "time",timeTravel,
				                                          "delay",i*0.2f));
			}
			break;
		case "z":
			for(int i=0; i<objectToMove.Length;i++)
				{
					pieceNumber = i;
				
					if(pieceNumber==0)
						{
						pieceNumber=1;
						}
				iTween.MoveTo(objectToMove[i],iTween.Hash(axisToMove , refObject[i].transform.position.z,
			                                       "time",timeTravel,
			                                       "delay",i*0.2f));
				}
			

			break;
		}


	}
}
