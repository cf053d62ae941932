/*
 * Moves the object when Startnow arrives. With Ismove off it follows the iTweenPath named
 * Pathstring. Otherwise it makes a 0.15 s hop of Heightvalue and then moves to Pointmove's world
 * position.
 */
using UnityEngine;

public class Moveinpath : MonoBehaviour {
	public GameObject Triggerobj;
	public string Moveposstring="***********To move multiplepos ";
	public GameObject Pointmove;
	public Vector3[] Movepos;
	public float Heightvalue=2;
	public bool Ismove;
	public float Timetofinish=3;
	public string Pathstring;
	int Count;
	// Use this for initialization
	void Start () {
		if(transform.parent.GetComponentInChildren<Checktriggeraction>()){
			Triggerobj=transform.parent.GetComponentInChildren<Checktriggeraction>().gameObject;
		}
	}
	public void Startnow(){

        if (!Ismove){
			iTween.MoveTo(gameObject,iTween.Hash("Path",iTweenPath.GetPath(""+Pathstring),"time",Timetofinish,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		else{
			if(Pointmove){
				iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y+Heightvalue,"time",0.15,"easetype","Linear","islocal",true));
				iTween.MoveTo(gameObject,iTween.Hash("position",Pointmove.transform.position,"time",Timetofinish,"delay",0.15,"easetype","Linear","islocal",false));
				// Count caps how often the trigger is re-armed: with a Movepos of length 3 it
				// re-arms twice, so the move can run three times.
				if(Count<(Movepos.Length-1)){
					Count++;
					
					// The re-arm waits until the hop and the move have both finished.
					Invoke("Resettrigger",Timetofinish+0.15f);
				}
			}
		}
	}
	void Resettrigger(){
		if(Triggerobj){
			Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
		}
	}
}
