/*
 * Freezes the physics parts under this object, drops them on Startnow and can put them back. Start
 * records the root pose and the pose of each direct child's first Rigidbody2D, and makes those
 * bodies kinematic. Startnow releases them half a second later. Resetagain restores every pose and
 * sends Reset to the Checktriggeraction it found, so that trigger can fire again.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enablegravity : MonoBehaviour {
	Rigidbody2D Myrigid;
	public bool Iseditor;
	public List<Vector3> pos=new List<Vector3>();
	public List<Vector3> rot=new List<Vector3>();
	public List<Rigidbody2D> allrigids=new List<Rigidbody2D>();
	Vector3 Initialpos;
	Vector3 Initialrot;
	public GameObject Triggerobj;
	// Use this for initialization
	void Start () {
		Storepos();

		if(transform.root.GetComponentInChildren<Checktriggeraction>()){
			Triggerobj=transform.root.GetComponentInChildren<Checktriggeraction>().gameObject;
		}

	}
	public void Startnow(){
		Invoke("AfterDelay",0.5f);
	}
	public void AfterDelay(){

		// Only direct children are walked; GetComponentInChildren returns the first Rigidbody2D on
		// the child or on its descendants.
		foreach(Transform allobj in transform){
			if(allobj.GetComponentInChildren<Rigidbody2D>()){
				allobj.GetComponentInChildren<Rigidbody2D>().isKinematic=false;
			}
		}
	}
	public void Storepos(){
		Initialpos=transform.root.position;
		Initialrot=transform.root.eulerAngles;
		foreach(Transform allobj in transform){
			if(allobj.GetComponentInChildren<Rigidbody2D>()){
				allobj.GetComponentInChildren<Rigidbody2D>().isKinematic=true;
				pos.Add(allobj.GetComponentInChildren<Rigidbody2D>().transform.position);
				rot.Add(allobj.GetComponentInChildren<Rigidbody2D>().transform.eulerAngles);
				allrigids.Add(allobj.GetComponentInChildren<Rigidbody2D>());
			}
		}
	}
	public void Resetagain (){
		transform.root.position=Initialpos;
		transform.root.eulerAngles=Initialrot;
		print("Count is "+allrigids.Count);
		// Storepos fills pos, rot and allrigids together, so index i in each list belongs to the
		// same body.
		for(int i=0; i<allrigids.Count;i++){
			allrigids[i].isKinematic=true;
			allrigids[i].transform.position=pos[i];
			allrigids[i].transform.eulerAngles=rot[i];
		}
		if(Triggerobj){
			Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
		}
	}
}
