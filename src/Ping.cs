using UnityEngine;

public class Ping : MonoBehaviour {
	public string Axisname="y";
	public float Value=1.0f;
	public float Timetofinish=1.0f;
	// Use this for initialization
	void Start () {
		// Loops back and forth forever between the start and Value on the chosen local axis.
		iTween.MoveTo(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype",iTween.EaseType.easeOutSine,"islocal",true,"Looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
