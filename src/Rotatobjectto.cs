/*
 * On a Startnow message, rotates the chosen local axis to Anglevalue over Timetofinish after
 * delayvalue. With MoveX set it also moves x to Xamout.
 */
using UnityEngine;

public class Rotatobjectto : MonoBehaviour {
	public string Axisname="z";
	public float Anglevalue;
	public bool MoveX;
	public float Xamout;
	public float Timetofinish=3;
	public float delayvalue;
	// Use this for initialization
	void Start () {
	
	}
	void Startnow(){
        Debug.Log("rotate?? ");

        iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,Anglevalue,"time",Timetofinish,"delay",delayvalue,"easetype","Linear","islocal",true));
		if(MoveX){
			// This move gives no time or ease, so iTween's defaults apply.
			iTween.MoveTo(gameObject,iTween.Hash("x",Xamout));
		}
	}
}
