/*
 * Rotates the object about Axisname without end. With Isrotate set it uses a looping RotateBy;
 * otherwise Rotate1 and Rotate2 call each other to swing between Value and -Value.
 */
using UnityEngine;

public class Rotateobj : MonoBehaviour {
	public bool Isrotate;
	public string Loopis="**********Loopalways**********";
	public string Axisname="Z";
	public string Loopis2="***********Rotatealwyas******";
	public float Timetofinish;
	public float Value;
	// Use this for initialization
	void Start () {
		if(Isrotate){
			iTween.RotateBy(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.loop));
		}
		else{
			Rotate1();
		}
	}
	void Rotate1(){
		iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.pingPong));
		// Each swing starts 0.25 s after the previous one ends, so with Timetofinish 2 a new swing
		// starts every 2.25 s.
		Invoke("Rotate2",Timetofinish+0.25f);
	}
	void Rotate2(){
		iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,-Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.pingPong));
		Invoke("Rotate1",Timetofinish+0.25f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
