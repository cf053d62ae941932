/*
 * On Startnow, moves the object along the named local axis to Valuetomove over timetofinish
 * seconds, after delayvalue.
 */
using UnityEngine;

public class Simplemove : MonoBehaviour {
	public string Axisname="x";
	public float Valuetomove;
	public float timetofinish=1;
	public float delayvalue;
	// Use this for initialization
	void Start () {
	
	}
	public void Startnow(){
        iTween.MoveTo(gameObject,iTween.Hash(""+Axisname,Valuetomove,"time",timetofinish,"delay",delayvalue,"islocal",true));
	}
}
