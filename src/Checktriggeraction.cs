/*
 * Acts as a one-shot trigger: Right Control or the front wheel entering sends Startnow upward from
 * Refobj, and Isaction blocks any repeat until Reset clears it.
 */
using UnityEngine;

public class Checktriggeraction : MonoBehaviour {
	bool Isaction;
	public GameObject Refobj;
	// Use this for initialization
	void Start () {
		if(GetComponent<Renderer>()){
			GetComponent<Renderer>().enabled=false;
		}
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.RightControl)){
			if(!Isaction){
				Isaction=true;
				if(Refobj!=null){
					Refobj.SendMessageUpwards("Startnow",SendMessageOptions.DontRequireReceiver);
				}
			}

		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if(coll.name=="coll_front_wheel"){
			if(!Isaction){
				Isaction=true;
				if(Refobj!=null){
					Refobj.SendMessageUpwards("Startnow",SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
	/// <summary>
	/// Enablegravity and Moveinpath send this through SendMessageUpwards to re-arm the trigger.
	/// </summary>
	public void Reset(){
		Isaction=false;
	}
}
