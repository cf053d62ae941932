/*
 * Bounces the bike off this object. The first collision springs it 10 units up with iTween after
 * Delay, over totalTime. Every collision or trigger entry pushes bikeBody away from the other
 * object's position.
 */
using UnityEngine;

public class springPush : MonoBehaviour {
	public GameObject bikeBody;
	public float force;
	public float Delay;
	public float totalTime;


	private bool colOnce = true;

	void OnCollisionEnter(Collision col){

		if(colOnce == true)
		{
			iTween.MoveTo(gameObject, iTween.Hash("y", transform.position.y + 10, "time", totalTime, "delay", Delay, "easetype", "spring"));
			colOnce = false;
		}

		print ("collision with Bouncer");
		// The collision path uses force with radius 20, while the trigger path uses a fixed force
		// of 5 and radius 5.
		bikeBody.GetComponent<Rigidbody>().AddExplosionForce (force, col.transform.position, 20);
	}
	
	void OnTriggerEnter(Collider colls){
		print (colls.gameObject.name);
		print ("collision with Bouncer");
		bikeBody.GetComponent<Rigidbody>().AddExplosionForce (5, colls.transform.position, 5);
	}
}
