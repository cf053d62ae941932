/*
 * Shows the first stored snapshot. It decodes the PNG bytes in capture.Photosarray[1], the slot
 * Capturedata1 fills first, and puts a half-width, half-height region from the bottom-left corner
 * on Image[0]. It then clears all stored photos.
 */
using UnityEngine;
using UnityEngine.UI;

public class showphotos : MonoBehaviour {
	Texture2D[] Textures=new Texture2D[10];
	public Image[] Image=new Image[10];
	Sprite Spr1;
	Sprite Spr2;
	Sprite Spr3;
	// Use this for initialization
	void Start () {
	
	}
	public void ShowImage(){
		Textures[0]=new Texture2D(Screen.width,Screen.height);
		
		Textures[0].LoadImage(capture.Photosarray[1]);


		Spr1=Sprite.Create(Textures[0],new Rect(0,0,Screen.width/2,Screen.height/2),new Vector2(0,0));
		Image[0].overrideSprite=Spr1;
		capture.Mee.Resetcapture();

	}
}
