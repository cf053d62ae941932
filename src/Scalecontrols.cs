/*
 * At start, each child GUITexture of Controls is resized from its inset size against a 1280 by 720
 * reference; the new inset width and height are Screen.width divided by Guitexscale.ydashval and
 * zval, with its origin at 0,0.
 */
using UnityEngine;

public class Scalecontrols : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		foreach (Transform Controls in (GameObject.Find ("Controls")).transform) {
			Guitexscale.buttoncalculations( (Controls.GetComponent<GUITexture> ().pixelInset.width) , (Controls.GetComponent<GUITexture> ().pixelInset.height) , 1280f , 720f );
			Controls.GetComponent<GUITexture> ().pixelInset = new Rect (0f, 0f, ((Screen.width) / (Guitexscale.ydashval)), ((Screen.width) / (Guitexscale.zval)));	
		}
	}
}
