/*
 * Animates this object with iTween. Start tweens the scale to a small target and fades alpha to 1
 * over half a second. One second later it begins an endless alternation: youBlink1 and youBlink2
 * each schedule the other with Invoke.
 */
using UnityEngine;

public class Pingpong : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",-0.08f,"y",-0.04f, 
		                                       "time",0.5f,"delay",0,"easetype", "linear"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,
		                                     "time",0.5f,"delay",0,"easetype", "linear"));
		// Starts the loop. Invoke finds the method by its name string, so renaming youBlink1
		// breaks the loop without a compile error.
		Invoke( "youBlink1" , 1.0f  );
	}

	void OnComplete()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",0,"y",0,"z",0, 
		                                       "time",0.8f,"delay",1,"easetype", "easeOutElasticNarsing"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,
		                                     "time",0.2f,"delay",1,"easetype", "easeincubic"));
	}
	void OnComplete1()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",0,"y",0,"z",0, 
		                                       "time",0.8f,"delay",1,"easetype", "easeOutElasticNarsing"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,
		                                     "time",0.2f,"delay",1,"easetype", "easeincubic"));
	}

	void youBlink1()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",0,"y",0,"z",0,
		                                       "time",2.0f,"delay",0,"easetype", "easeOutElasticNarsing"));
		
		// The next step fires after 1 s, but this tween runs for 2 s, so each new scale tween
		// starts before the current one would end.
		Invoke( "youBlink2" , 1.0f  );
	}
	
	void youBlink2()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",-0.02f,"y",-0.01f,"z",0,
		                                       "time",2.0f,"delay",0,"easetype", "easeOutElasticNarsing"));
		Invoke( "youBlink1" , 1.0f  );
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
