/*
 * Sizes every child GUITexture to the current screen at start. Children tagged bg are stretched to
 * fill the screen. All others keep their own aspect ratio and are scaled against a 1280-pixel-wide
 * reference page, both centred on their anchor.
 */
using UnityEngine;

public class FixItFit : MonoBehaviour {

	public GameObject verticalslider;
	GUITexture[] verticaltextures;
	GUITexture[] allscreens;
	float xval;
	float xdashval;
	float ydashval;
	float zval;

	// Use this for initialization
	void Start () {
		verticaltextures=verticalslider.transform.GetComponentsInChildren<GUITexture>();
		allscreens=transform.GetComponentsInChildren<GUITexture>();
		resolutionIndependent();
	}

	void resolutionIndependent(){
		foreach(GUITexture child in allscreens){
			if(child.gameObject.tag!="bg"){
				// Example: a 128×64 inset gives xval 2, xdashval 128·480/1280 = 48, ydashval
				// 480/48 = 10 and zval 20, so a 1920-wide screen gets 192×96.
				buttoncalculations(child.pixelInset.width,child.pixelInset.height,1280f,480);
				child.pixelInset=new Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			else
			{
				child.pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			}
		}
	}
	
	void xfun(float buttonwidth,float buttonheight){
		xval=buttonwidth/buttonheight;
	}

	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval=(buttonwidth*minscreen)/(pageres);
	}
	
	void ydashfun(float minscreen,float xdashval){
		ydashval=(minscreen)/(xdashval);
	}
	
	void zfun(){
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// Each step reads fields written by the step before it, so the order of these four calls is
	/// required.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
