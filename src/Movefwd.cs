/*
 * After Startnow, pushes the body along its local right while it touches Constant (4), and stops
 * pushing once its speed reaches Maxspeed.
 */
using UnityEngine;

public class Movefwd : MonoBehaviour {
	Rigidbody2D Rigidobj;
	public float Speedmove=5;
	public float Maxspeed=5;
	public bool Isstart;
	// Use this for initialization
	void Start () {
		if(GetComponent<Rigidbody2D>()){
			Rigidobj=GetComponent<Rigidbody2D>();
		}
	}
	void OnCollisionStay2D(Collision2D coll){
		if(coll.gameObject.name=="Constant (4)" && Isstart){
			if(Rigidobj.velocity.magnitude<Maxspeed){
				// The force is scaled by mass, so the acceleration equals Speedmove whatever the
				// mass.
				Rigidobj.AddForce(Rigidobj.transform.right*Rigidobj.mass*Speedmove);
			}
		}
	}
	public void Startnow(){
		Isstart=true;
	}
}
