/*
 * Reacts when a collider stops touching this object. Contacts with an opponent, or on layer 22,
 * are ignored. A Bridge is handed to physics, and leaving RightLeg001 calls two conversions on
 * RBike.obj.
 */
using UnityEngine;

public class Collisioncheck : MonoBehaviour {
	
	// Update is called once per frame
	void Update (){
	}
	
	void OnCollisionExit(Collision col){
		Debug.Log(" hit with "+col.transform.tag +" "+col.transform.name+" myName"+transform.name+" "+transform.tag);
		if(col.transform.tag=="Opponent" || transform.tag=="Opponent" || transform.name=="OpponentBike" || col.gameObject.layer==22){
				return;
		}
		Debug.Log("-----# "+col.gameObject.name);
		if(col.gameObject.tag=="Bridge"){
			// With gravity on and kinematic off, the physics engine moves the bridge from here on.
			col.gameObject.GetComponent<Rigidbody>().useGravity=true; 
			col.gameObject.GetComponent<Rigidbody>().isKinematic=false;
		}
		if(col.gameObject.name=="RightLeg001"){
			Debug.LogError ("f3");
			RBike.obj.ConvertAnimToPhyChar();
			RBike.obj.ConvertBodyTo3D();
		}
	}
}
