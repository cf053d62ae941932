/*
 * Pans the main camera by mouse drag and lets it coast after release. While the button is held,
 * Update moves the camera opposite to each frame's pointer movement, scaled by moveOffset. On
 * release the last delta becomes a speed that shrinks by 10% each frame. x stays between XLimit
 * and XMaxLimt. The cameraSliderOnn setter switches panning off or on and clears stored motion.
 */
using UnityEngine;
using UnityEngine.UI;

public class RTCameraController : MonoBehaviour
{
	private bool mouseDown = false;

	private float initx;
	private float currentx;
	private float currenty;
	private float inity;
	private float xdiff;
	private float ydiff;

	private float XoutSpeed;
	private float YoutSpeed;

	public float YLimit = -10f;
	public float XLimit = 0f;

	private float YMaxLimt = 80f;
	private float XMaxLimt;

	public static RTCameraController me;

	private Camera camera;
	private bool cameraSliderOn = true;

	public float perspectiveZoomSpeed = 0.5f;
	public float orthoZoomSpeed = 0.5f;
	private float moveOffset = 0.03f;
	public static bool CamSlide;
	public bool cameraSliderOnn
	{
		set
		{
			// Zeroing the speeds and rebasing the pointer on the current mouse position keeps the
			// camera from coasting on or jumping when panning resumes.
			XoutSpeed = YoutSpeed = 0f;
			xdiff = ydiff = 0f;
			initx = inity = 0f;
			initx = currentx = Input.mousePosition.x;
			inity = currenty = Input.mousePosition.y;
			this.cameraSliderOn = value;
		}
	}

	// Use this for initialization
	void Start ()
	{
		me = this;
		// Until SetXMaxLimit runs, XMaxLimt is 0, so with XLimit 0 the clamps pin x at 0.
		Invoke ("SetXMaxLimit", 1f);
	}

	void SetXMaxLimit ()
	{
		XMaxLimt = GameObject.Find ("LevelComplete_End").transform.position.x;
	}

	void swipedit () {
		TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];
		print (TutorialCheck.HelpCount + " count num");
	}
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 1)
			return;

		if (Input.GetMouseButtonDown (0) && !MainView.nowinTestMode && !Editortarget.ispaused) {
			mouseDown = true;
			initx = Input.mousePosition.x;
			inity = Input.mousePosition.y;

		}

		if (Input.GetMouseButtonUp (0)) {
			// The last frame's pixel delta becomes the coasting speed: a 20 px move gives 20 *
			// 0.03 = 0.6 units per frame, then 0.54, 0.486 and so on.
			XoutSpeed = xdiff * moveOffset;
			YoutSpeed = ydiff * moveOffset;
			mouseDown = false;
			CamSlide = false;
		}
		if (cameraSliderOn) {
			if (mouseDown) {
				currentx = Input.mousePosition.x;
				currenty = Input.mousePosition.y;

				xdiff = currentx - initx;
				ydiff = currenty - inity;
				initx = currentx;
				inity = currenty;

				// CamSlide marks a fast drag, more than 60 px on either axis in one frame, and is
				// cleared on release.
				if (xdiff > 60f || xdiff < -60f || ydiff >60f || ydiff < -60f) {
					CamSlide = true;
				}
				// && binds tighter than ||, so input is ignored in the left 10% of the screen, or
				// in the top quarter while the inventory is open.
				if (initx < Screen.width * 0.1f || InventoryList.isOpen
				   && inity > Screen.height - Screen.height * 0.25f)
					return;
				float xx = Camera.main.transform.position.x - xdiff * moveOffset;
				if (xx > XLimit) {
					Camera.main.transform.position -= new Vector3 (xdiff * moveOffset, 0, 0);
					// At help step 3 the first pan shows the arrow and advances the step; swipedit
					// shows the next popup texture a second later.
					if (TutorialCheck.inTutorialMoode) {
						if (TutorialCheck.HelpCount == 3) {
							TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().enabled = true;
							TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.27f, 0.71f, 0);				

							TutorialCheck.HelpCount++;
							Invoke ("swipedit", 1);
						}
					}
				} else {
					Camera.main.transform.position = new Vector3 (XLimit, 
						(Camera.main.transform.position.y), Camera.main.transform.position.z);
				}
				// The upper x bound is tested on the unclamped target xx. While dragging, y is
				// clamped only from below; YMaxLimt applies only while coasting.
				if (xx > XMaxLimt) {
					Camera.main.transform.position = new Vector3 (XMaxLimt, 
						(Camera.main.transform.position.y), Camera.main.transform.position.z);
				}
				float yy = Camera.main.transform.position.y - ydiff * moveOffset;
				if (yy > YLimit) {
					Camera.main.transform.position -= new Vector3 (0, ydiff * moveOffset, 0);
				} else {
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, YLimit, Camera.main.transform.position.z);
				}
			} else {

				if (initx < Screen.width * 0.1f || InventoryList.isOpen
				   && inity > Screen.height - Screen.height * 0.25f)
					return;

				Camera.main.transform.position -= new Vector3 (XoutSpeed, 0, 0);
				XoutSpeed *= 0.9f;

				Camera.main.transform.position -= new Vector3 (0, YoutSpeed, 0);
				YoutSpeed *= 0.9f;

				// Both y bounds are skipped in test mode; the x bounds always apply.
				if (Camera.main.transform.position.y < YLimit && !MainView.nowinTestMode) {
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, YLimit, Camera.main.transform.position.z);
					YoutSpeed = 0;
				}
				if (Camera.main.transform.position.y > YMaxLimt && !MainView.nowinTestMode) {
					Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, YMaxLimt, Camera.main.transform.position.z);
					YoutSpeed = 0;
				}
				if (Camera.main.transform.position.x < XLimit) {
					Camera.main.transform.position = new Vector3 (XLimit, Camera.main.transform.position.y, Camera.main.transform.position.z);
					XoutSpeed = 0;
				}
				if (Camera.main.transform.position.x > XMaxLimt) {
					Camera.main.transform.position = new Vector3 (XMaxLimt, Camera.main.transform.position.y, Camera.main.transform.position.z);
					XoutSpeed = 0;
				}
			}
		}

	}
}
