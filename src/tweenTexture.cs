/*
 * Makes the object found by this object's name blink without end through chained iTween fades, and
 * exposes the instance as the static mee. Start records the current y and a point 0.04 below it,
 * then fades to alpha 0. Each fade's OnComplete names the next one: tweenagain fades to 1 after a
 * 0.1 s delay, and tweenagain2 fades back to 0 with no delay. So after the first fade each blink
 * takes 0.5 s, and the two method names must match those callback strings.
 */
using UnityEngine;

public class tweenTexture : MonoBehaviour {

	private float moveto ;
	public  float actualPos ;
	private bool moveUp ;
	public static tweenTexture mee;
	private float yLimit = 0.04f;
	void Start () {
		mee = this;

		moveto = transform.position.y - yLimit;
		print (" move "+moveto);
		actualPos = transform.position.y;
		print (" actualPoas "+actualPos);		

		iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha", 0,
		                                                "time", 0.2,
		                                                "delay", 0.1,
		                                                "easetype", "easeOutExpo",
		                                                "OnComplete", "tweenagain"));
	
	}

	// Update is called once per frame
	void Update () {

}

	private void tweenagain(){
		iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha", 1,
		                                                "time", 0.2f,
		                                                "delay", 0.1f,
		                                                "easetype", "easeOutExpo",
		                                                "OnComplete", "tweenagain2"));
	}

	private void tweenagain2(){
		iTween.FadeTo(GameObject.Find(name),iTween.Hash("alpha", 0,
		                                                "time", 0.2f,
		                                                "delay", 0,
		                                                "easetype", "easeOutExpo",
		                                                "OnComplete", "tweenagain"));
	}
}
