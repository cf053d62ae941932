/*
 * Carries the bike on a moving platform. The front wheel collider's first entry puts the bike's
 * root, three parents up, under MoveObj, and 2 s later the back gate rises and movement starts.
 * Update waits 60 more frames, then moves MoveObj 0.1 units per frame until it passes targetObj.
 * At that point the bike returns to RBike.obj.BikeParent and the front gate drops once.
 */
using UnityEngine;
using System.Collections;

public class truckCarrier : MonoBehaviour {
	public GameObject backGate;
	public GameObject frontGate;

	public GameObject MoveObj;

	bool collidedOnce;

	GameObject targetReference;

	bool canMove;
	private int count;
	public GameObject targetObj;
	public float posToIncrease;

	bool frontGateOpen;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D cols){

		if (cols.gameObject.name == "coll_front_wheel" && collidedOnce == false) {
				
			StartCoroutine("delaytoMove");
			collidedOnce = true;

			targetReference = cols.gameObject;

			// Reparenting makes the bike ride along with MoveObj; this relies on the wheel
			// collider sitting exactly three levels below the bike's root.
			targetReference.transform.parent.parent.parent = MoveObj.transform;

		}
	}
	
	void Update () {
	
		if (canMove) {
				
			// The wait is counted in frames, not seconds, so its length depends on frame rate;
			// count keeps growing after the platform stops.
			count ++;
		
			if(count >= 60)
			{

			if (MoveObj.transform.position.x <= targetObj.transform.position.x) {

					// Translate defaults to local space, so the step follows MoveObj's own x axis
					// while the stop test compares world x.
					MoveObj.transform.Translate(0.1f, 0, 0);
				}
				else if(MoveObj.transform.position.x >= targetObj.transform.position.x && frontGateOpen == false)
				{
					// frontGateOpen limits the release and the gate drop to a single frame.
					targetReference.transform.parent.parent.parent = RBike.obj.BikeParent.transform;
					iTween.MoveTo(frontGate, iTween.Hash("y", frontGate.transform.position.y - posToIncrease, "time", 0.2f, "delay", 0, "easetype", "spring"));
					frontGateOpen = true;

				}
			}
		}
	}	

	IEnumerator delaytoMove()
	{
		yield return new WaitForSeconds (2f);
	canMove = true;

		iTween.MoveTo(backGate, iTween.Hash("y", backGate.transform.position.y + posToIncrease, "time", 0.2f, "delay", 0, "easetype", "spring"));
	
	}
}
