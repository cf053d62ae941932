/*
 * Loops an iTween animation forever in one of two modes, chosen once in Start. With ismoveto
 * false, it rotates the named axis back and forth between -80 and 80 through onComp1 and onComp2.
 * Otherwise it moves along moveaxis between movefrom and moveto through onComp4 and onComp3, each
 * callback naming the other as its completion target.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {

	public string axis;			//y , x , z
	public float time=1.0f;
	public bool ismoveto;
	public string moveaxis;	//x,y
	public float movefrom;
	public float moveto;
	public float movetime;
	// Use this for initialization
	void Start () 
	{
		if (ismoveto == false)
		{
			iTween.RotateTo(transform.gameObject, iTween.Hash(axis,-80,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));		
		}
		else
		{
			// Move mode goes to movefrom first, so the object travels there before the
			// back-and-forth begins.
			iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis,movefrom,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp4"));		
		}
	}

	void onComp1()
	{
		iTween.RotateTo(transform.gameObject, iTween.Hash(axis,80,"time",time,"easeType","easeInOutQuad","OnComplete","onComp2"));		
	}

	void onComp2()
	{   
		iTween.RotateTo(transform.gameObject, iTween.Hash(axis,-80,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));		
    }

	void onComp3()
	{
		iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis,movefrom,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp4"));		
	}
	
	void onComp4()
	{   
		iTween.MoveTo(transform.gameObject, iTween.Hash(moveaxis,moveto,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));		
    }

}
