using UnityEngine;
using System.Collections;

/// <summary>
/// Grabs a central strip of the screen and keeps it as PNG bytes.
/// </summary>
public class capture : MonoBehaviour {

	public Texture2D[] tex= new Texture2D[10];
	string Path1;
	public static byte[][] Photosarray = new byte[10][];

	public static capture Mee;
	public GUITexture[] Photo; 
	// Use this for initialization
	void Start () {
		Mee=this;
	}
	static int Count=0;
	public IEnumerator Capturedata1(bool Snap=false)
	{
		
		// Count is raised before use, so only slots 1 and 2 get filled and slot 0 never does.
		if(Count<2){
			Count++;
			print("Count"+Count);
			// A slot filled before Resetcapture frees its old texture first.
			if(tex[Count]) Destroy(tex[Count]);
			// Width is Screen.width / 1.75, e.g. 1920 wide gives 1098 pixels.
			tex[Count] = new Texture2D(Mathf.CeilToInt(Screen.width/1.75f),Mathf.CeilToInt(Screen.height), TextureFormat.RGB24, false,false);
			// ReadPixels needs the frame to be fully rendered first.
			yield return new WaitForEndOfFrame();
			// Reading starts at a quarter of the screen width, e.g. x = 480 on a 1920 screen.
			tex[Count].ReadPixels(new Rect((float)(Screen.width/4),0,Screen.width/1.75f,Screen.height), 0, 0);
			tex[Count].Apply();
			Photosarray[Count]=tex[Count].EncodeToPNG();
		}

	}
	public void Resetcapture(){
		for(int i=0;i<Photosarray.Length;i++){
			Photosarray[i]=null;
		}
		// Also clears the static counter, so capturing can start again.
		Count=0;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
