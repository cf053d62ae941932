/*
 * Drags a slider sideways while the mouse button is held. After release the slider keeps gliding
 * and slows down, and it is eased back inside its limits. Update does nothing until isReady is
 * set. Start stores the static Mee reference and the start position, and OnDisable restores that
 * position.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderControllerNew : MonoBehaviour {
	
	public static  SliderControllerNew Mee;

	 private Vector3 orignalPos;
	public bool isReady=false;
	public GameObject Slider;
	float xdiff;
	float initx;
	float offset;
	float Maxlimit;
	float Minlimit;
	
	public bool onpress=false;
	public bool isMoving=false;
	public int maxRight ;
	public float maxLeft ;
	
	
	void Start ()
	{
		Mee = this;
		
		orignalPos = Slider.transform.localPosition;
	}
	
	void Update()
	{
		if (!isReady)return;
		if (Input.GetMouseButtonDown(0))
		{
			onpress = true;
			initx = Input.mousePosition.x;
			
		}
		if (Input.GetMouseButtonUp(0))
		{
			onpress = false;
			
			SoundManager.obj.PlaySource1Clip (0);
		}
		
		
		if (onpress)
		{
			xdiff = (Input.mousePosition.x - initx);
			// initx is reset every frame, so xdiff is the movement per frame and not since the
			// press.
			initx = Input.mousePosition.x;
			
			// The slider moves by twice this offset each frame, so a 100-pixel drag within one
			// frame moves it 100 × 0.0053 × 2 = 1.06 units.
			offset = xdiff*0.0053f;
			
			if(xdiff<0.1f && xdiff>-0.1f)
			{
				
			}
		
		}
		
		
		else
		{
			// After release, the last offset shrinks by 5% each frame, so the glide slows
			// gradually instead of stopping at once.
			offset *= 0.95f;		
		}
	
		Slider.transform.position = new Vector3 (offset*2 +Slider.transform.position.x , Slider.transform.position.y , Slider.transform.position.z);
		
		// Past a limit, the position only moves a share of the way back each frame (10 ×
		// deltaTime, about a sixth at 60 fps), so it settles at the limit rather than stopping
		// hard.
		if (Slider.transform.position.x >=  maxRight) 
		{
			Slider.transform.position = Vector3.Lerp(Slider.transform.position,new Vector3(maxRight, Slider.transform.position.y , Slider.transform.position.z),10*Time.deltaTime);
		}
		
		if (Slider.transform.position.x <=  maxLeft) 
		{
			Slider.transform.position = Vector3.Lerp(Slider.transform.position,new Vector3(maxLeft, Slider.transform.position.y , Slider.transform.position.z),10*Time.deltaTime);
		}
		
	
	}
	
	void OnDisable()
	{
		Slider.transform.localPosition = orignalPos;
		isMoving = false ;
		onpress = false;
	}
	
}
