/*
 * Static form of the same four-step scaling chain. buttoncalculations writes ydashval and zval,
 * and callers divide Screen.width by them. Each call overwrites the shared values, so they must be
 * read before the next call.
 */
using UnityEngine;

class Guitexscale : MonoBehaviour {
	static float xval;
	static float xdashval;
	public static float ydashval;
	public static float zval;
	
	static void xfun(float buttonwidth,float buttonheight){
		xval=buttonwidth/buttonheight;
	}

	static void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval=(buttonwidth*minscreen)/(pageres);
	}
	
	static void ydashfun(float minscreen,float xdashval){
		ydashval=(minscreen)/(xdashval);
	}
	
	static void zfun(){
		zval=xval*ydashval;
	}
	
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
}
