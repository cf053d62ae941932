/*
 * Moves and turns a selected inventory object with the on-screen gizmo this component sits on. On
 * each left press Update raycasts from cameraUsing. A hit on a listed object selects it, a hit on
 * RotatingPlane starts rotation, and a hit on the object or TranslatingPlane starts a drag. A miss
 * hides the gizmo by parking it at x -200. While the gizmo is in use camera panning is off through
 * RTCameraController.me. On release, tutorial steps in TutorialCheck and Tutorialhelp advance when
 * the gizmo lies inside set areas.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTController : MonoBehaviour
{

	GameObject RTcontrollers;

	/// <summary>
	/// Only a ray hit on an object in this list selects anything on press.
	/// </summary>
	public static List<GameObject> InventortList = new List<GameObject> ();

	GameObject prevObject;

	public static GameObject currentSelectedObject = null;
	/// <summary>
	/// highLightedObject is set only by a hit on a listed object and never cleared by later
	/// presses, so rotating and dragging act on it.
	/// </summary>
	public static GameObject highLightedObject = null;

	/// <summary>
	/// Every path that parks the gizmo at x -200 sets this false.
	/// </summary>
	public static bool ControllerOnScreen = false;
	public static GameObject selectedObject = null;

	bool isVisible = false;
	bool isRotating = false;
	bool isTranslating = false;
	float rotoffset = 0f;

	Vector3[] SelectedObjectVertices;
	Vector3 currentObjectVertices;
	Vector2 transOffset;

	bool thisSelected = false;

	float rotX;
	float rotY;

	Ray ray;
	RaycastHit rayinfo;

	Vector3 angleVector;

	GameObject clsoobtn;


	public static RTController instance;


	float objMinY = -5.2f;

	public static bool SnapOn = false;
	/// <summary>
	/// Set false by a press above the bottom strip and true by every release.
	/// </summary>
	public static bool MouseRealsedNow = false;

	Vector3 prevPosition;
	public Camera cameraUsing;

	float gridSize = 1.0f;

	Vector3 prepos;

	/// <summary>
	/// Each becomes "Locked" when a Tutorialhelp step is met; once both are, the tutorial advances
	/// and this component disables itself.
	/// </summary>
	string Poslock;
	string Rotlock;

	#region snap implementation
	Vector3 screenPoint;
	Vector3 offset;
	Vector3 scanPos;
	Vector3 curPosition;
	Vector3 curScreenPoint;
	#endregion
	void Start ()
	{
		instance = this;
		transform.position = new Vector3 (-200f, 0f, 0f);
		ControllerOnScreen = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 1)
			return;
		if (Poslock == "Locked" && Rotlock == "Locked") {
			if (Tutorialhelp.Obj && Tutorialhelp.HelpMode) {
				Tutorialhelp.Obj.HideRTController ();
				Tutorialhelp.Helpcount++;
				Tutorialhelp.Obj.Nexthelp ();
			
			}
			GetComponent<RTController>().enabled = false;
			return;
		}

		if (SnapOn == true && selectedObject) {
			prevPosition = selectedObject.transform.position;
		}

		// In test mode the gizmo is parked every frame and no input is handled.
		if (MainView.nowinTestMode) {
			transform.position = new Vector3 (-200f, 0f, -3f);
			ControllerOnScreen = false;
			return;
		}


		// Release ends rotation and dragging, dims both gizmo planes back to alpha 0.3 and checks
		// tutorial placement.
		if (Input.GetMouseButtonUp (0)) {
			GameObject.Find ("Soundmanager").SendMessage ("Stopsound");
			if (isTranslating) {
				thisSelected = true;
			}
			isRotating = false;			
			isTranslating = false;

			rotoffset = 0f;

			GameObject plane = GameObject.Find ("TranslatingPlane");
			Color color = plane.transform.gameObject.GetComponent<Renderer> ().material.color;
			color.a = 0.3f;
			plane.transform.gameObject.GetComponent<Renderer> ().material.color = color;

			plane = GameObject.Find ("RotatingPlane");
			color = plane.transform.gameObject.GetComponent<Renderer> ().material.color;
			color.a = 0.3f;
			plane.transform.gameObject.GetComponent<Renderer> ().material.color = color;



			MouseRealsedNow = true;

			if(selectedObject != null)
			{
				// Deadpoint only moves down, to 5 units below the drop: a release at y -12 with
				// Deadpoint -10 sets it to -17.
				if(selectedObject.transform.position.y < TutorialCheck.Deadpoint)
				{
					TutorialCheck.Deadpoint = selectedObject.transform.position.y - 5;
					print(selectedObject.transform.position.y + " kill point");

				}
			}


			// The gizmo follows the object while dragging, so its position is the drop point; this
			// window is x 20 to 30, y -5 to -2.
			if (Tutorialhelp.Obj) {
				if (gameObject.transform.position.x >= 20f) {
				
					if (gameObject.transform.position.x <= 30f) {
					
						if (gameObject.transform.position.y <= -2f) {
						
							if (gameObject.transform.position.y >= -5f) {
							
								Tutorialhelp.Helpcount = 3;
								Poslock = "Locked";
								print (" objectmatched  ");
							}
						}
					}
				}


			}

			if (TutorialCheck.inTutorialMoode) {

				// Step 1 needs x 4.5 to 6.6 and y -5.7 to -4.5; step 2 advances on any release;
				// step 5 needs x at least 16, y at most -3.2, z above 16; step 7 needs x at least
				// 6.5, y at most 0.
				if (TutorialCheck.HelpCount == 1) {


					if (gameObject.transform.position.x >= 4.5f) {
				
						if (gameObject.transform.position.x <= 6.6f) {
					
							if (gameObject.transform.position.y <= -4.5f) {
						
								if (gameObject.transform.position.y >= -5.7f) {
							
									TutorialCheck.HelpCount++;
									TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];				
				
									TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().enabled = true;
									TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().texture = TutorialCheck.mee.Arrowdirection [0];
									TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.67f, 0.62f, 0);
									print (" objectmatched  ");
								}
							}
						}
					}
				} else if (TutorialCheck.HelpCount == 2) {
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().enabled = false;

					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];			
				} else if (TutorialCheck.HelpCount == 5) {
					if (gameObject.transform.position.x >= 16f) {
				
						if (gameObject.transform.position.y <= -3.2f) {
						
							if (gameObject.transform.localEulerAngles.z > 16f) {
							
								print ("entering  ");
								TutorialCheck.HelpCount++;
								TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];				
							}
						}
					}
				} else if (TutorialCheck.HelpCount == 6) {
					// Step 6 jumps to step 9, hides plane 2 and deletes the selected object; the
					// second arrow position overwrites the first.
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().enabled = true;
					TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.05f, 0.71f, 0);
					TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.3f, -0.01f, 0);
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().texture = TutorialCheck.mee.Arrowdirection [1];

					TutorialCheck.HelpCount = 9;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];	


					TutorialCheck.mee.planess [2].SetActive (false);

					MainView.allobjs.Remove (selectedObject);
					Destroy (selectedObject);
					selectedObject = null;
					currentSelectedObject = null;
					TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];	


				} else if (TutorialCheck.HelpCount == 7) {
					if (gameObject.transform.position.x >= 6.5f) {
				
						if (gameObject.transform.position.y <= 0f) {
						
								TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().enabled = true;
								TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().texture = TutorialCheck.mee.Arrowdirection [0];
								TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.9f, 0.5f, 0);
				
								TutorialCheck.HelpCount++;
								TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];				
						}
					}
				}
			}
		}


		if (Input.GetMouseButtonDown (0)) {


			// With a 1050 px tall screen, Screen.height / 1.05 is 1000, so presses in the bottom
			// 50 px are ignored.
			if (Input.mousePosition.y < Screen.height - Screen.height / 1.050f) {
				return;
			

			}
			MouseRealsedNow = false;

			// The close-button box starts at closeBtnBox and spans 20% of screen width and 15% of
			// screen height; its y runs from the top, hence myPos flips the mouse y.
			float y = MainView.closeBtnBox.y + Screen.height * 0.15f;
			float x = MainView.closeBtnBox.x + Screen.width * 0.20f;

			float myY = Input.mousePosition.y - Screen.height / 2.8f;
			float myY1 = Input.mousePosition.y - Screen.height / 3.3f;

			Vector2 myPos = new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y);


			if (Input.mousePosition.x >= MainView.closeBtnBox.x) {
			
				if (Input.mousePosition.x <= x) {
				
					if (myPos.y >= MainView.closeBtnBox.y && myPos.y <= y) {
					
						DeleteObject ();
					}
				}
			}


			

			ray = cameraUsing.ScreenPointToRay (Input.mousePosition);

			// Each press clears the selection, except at tutorial steps 1, 5, 7 and 8.
			if(TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount!= 1 && TutorialCheck.HelpCount!= 5 && TutorialCheck.HelpCount!= 7 && TutorialCheck.HelpCount!= 8){
				currentSelectedObject = null;
				selectedObject = null;
				Inventory.point = new Vector2(0,0);
			}
			else if(!TutorialCheck.inTutorialMoode){
				currentSelectedObject = null;
				selectedObject = null;
				Inventory.point = new Vector2(0,0);
			}


			if (Physics.Raycast (ray, out rayinfo, Mathf.Infinity)) {

				for (int i = 0; i < InventortList.Count; i++) {

					if (InventortList [i] == rayinfo.transform.gameObject) {

						currentSelectedObject = InventortList [i];
						highLightedObject = currentSelectedObject;
						selectedObject = currentSelectedObject;
						break;
					}
				}
			}

			// A miss leaves rayinfo.transform null. A miss, Plane003 or Crash hides the gizmo,
			// restores panning and re-enables the Playarecontrols textures; tutorial steps 1, 5, 7
			// and 8 skip this.
			if (rayinfo.transform == null || rayinfo.transform.name == "Plane003" || rayinfo.transform.name == "Crash") {

				if(TutorialCheck.inTutorialMoode){
					if(TutorialCheck.HelpCount == 1 || TutorialCheck.HelpCount == 5 || TutorialCheck.HelpCount == 8 || TutorialCheck.HelpCount == 7){
						return;
					}
				}


				transform.position = new Vector3 (-200f, 0f, -3f);
				ControllerOnScreen = false;
				isRotating = false;
				isTranslating = false;
				RTCameraController.me.cameraSliderOnn = true;
				foreach (Transform item in GameObject.Find("Playarecontrols").transform)
				{
					item.GetComponent<GUITexture>().enabled = true;
				}
			} else {

				// In the tutorial only the named object may continue at steps 1, 5 and 7; step 8
				// ignores every press and other steps above 1 drop the selection.
				if(TutorialCheck.inTutorialMoode){
					if(TutorialCheck.HelpCount == 1){
						if(selectedObject.name != "Curve90"){
							return;
						}
					}
					else if(TutorialCheck.HelpCount == 5){
						print(selectedObject.name + " aaaaaaaaaa");
						if(selectedObject.name != "One4CircleSmall"){
							return;
						}

					}
					else if(TutorialCheck.HelpCount == 7){
						if(selectedObject.name != "BoxBiglThin")

						{currentSelectedObject = null;

							selectedObject = null;
							return;}
					}
					else if(TutorialCheck.HelpCount == 8){
						return;
					}

						else if(TutorialCheck.HelpCount > 1){
						currentSelectedObject = null;
						selectedObject = null;
						return;
					}
				}

				RTCameraController.me.cameraSliderOnn = false;

				if (highLightedObject && rayinfo.transform.name == "RotatingPlane") {

					selectedObject = highLightedObject;
					Color color = rayinfo.transform.gameObject.GetComponent<Renderer> ().material.color;
					color.a = 0.8f;
					rayinfo.transform.gameObject.GetComponent<Renderer> ().material.color = color;
					Vector3 screenPos = cameraUsing.WorldToScreenPoint (gameObject.transform.position);
					Vector3 direction = (Input.mousePosition - screenPos);
					float theAngle = Mathf.Atan2 (direction.y, direction.x);
					var angleInDegrees = theAngle * Mathf.Rad2Deg;
					float angle = 0f;
					// The grab angle becomes clockwise 0 to 360 and is added to the object's z.
					// Later frames add the counter-clockwise angle, so z changes by how far the
					// pointer turned: grab at 30 with z 10 gives rotoffset 340; moving to 60 gives
					// 400, that is 40.
					if (angleInDegrees < 0) {
						angle = angleInDegrees * -1;
					} else {
						angle = 360 - angleInDegrees;			
					}


					rotoffset = angle + highLightedObject.transform.eulerAngles.z;
					ControllerOnScreen = true;
					isRotating = true;
				
				} else if (highLightedObject && (rayinfo.transform == highLightedObject.transform || rayinfo.transform.name == "TranslatingPlane")) {
					

						GameObject.Find ("Soundmanager").SendMessage ("Checksoundloop", 2);

						selectedObject = highLightedObject;

						// The object-to-pointer offset at the object's depth keeps the object from
						// jumping to the pointer; prepos seeds the snap-mode movement test.
						var distance = highLightedObject.transform.position.z - cameraUsing.transform.position.z;
						var mousePosInWorld =
							new Vector3 (Input.mousePosition.x, Input.mousePosition.y, distance);
						var v3 = cameraUsing.ScreenToWorldPoint (mousePosInWorld);

						transOffset.x = highLightedObject.transform.position.x - v3.x;
						transOffset.y = highLightedObject.transform.position.y - v3.y;
						prepos = mousePosInWorld;
						isTranslating = true;




						transform.eulerAngles = (highLightedObject.transform.eulerAngles + cameraUsing.transform.eulerAngles);
				
						Transform plane = transform.Find ("TranslatingPlane");
						Color color = plane.gameObject.GetComponent<Renderer> ().material.color;
						color.a = 0.8f;
						plane.gameObject.GetComponent<Renderer> ().material.color = color;
						ControllerOnScreen = true;
				} else {
					if (ControllerOnScreen) {
						transform.position = new Vector3 (-200f, 0f, -3f);
						ControllerOnScreen = false;
						isRotating = false;
						isTranslating = false;
						RTCameraController.me.cameraSliderOnn = true;
					}
				}
			}
		}


		if (isRotating) {
			GameObject.Find ("Soundmanager").SendMessage ("Checksoundloop", 3);

			Vector3 screenPos = cameraUsing.WorldToScreenPoint (gameObject.transform.position);
			Vector3 direction = (Input.mousePosition - screenPos);
			float theAngle = Mathf.Atan2 (direction.y, direction.x);
			var angleInDegrees = theAngle * Mathf.Rad2Deg;
			float angle = 0f;
			// A negative Atan2 result becomes result + 360, so this angle runs counter-clockwise,
			// opposite to the conversion at the grab.
			if (angleInDegrees < 0) {
				angle = angleInDegrees * -1;
				angleInDegrees = 360 - (angle);
			}
			angleVector = new Vector3 (rotX, rotY, angleInDegrees);
			angleVector.z += rotoffset;

			// The gizmo gets the angles plus the camera's, while the object takes them as local
			// angles.
			gameObject.transform.eulerAngles = angleVector + cameraUsing.transform.eulerAngles;
			highLightedObject.transform.localEulerAngles = angleVector;


			if (Tutorialhelp.Obj) {
			
				Vector3 objAngle = transform.eulerAngles;
				// A gizmo z strictly between 20 and 25 completes the Tutorialhelp rotation step.
				if (objAngle.z > 20 && objAngle.z < 25) {
				
					Rotlock = "Locked";
					Tutorialhelp.Helpcount = 2;
				}
			}

		}

		if (isTranslating) {
			if (TutorialCheck.inTutorialMoode) {
				TutorialCheck.mee.helpArrow.enabled = false;
			}
			// Below y -2205 the gizmo is held at -2205 and the object is placed on it instead of
			// following the pointer.
			if (gameObject.transform.position.y < -2205f) {
				gameObject.transform.position =
					new Vector3 (gameObject.transform.position.x, -2205f, gameObject.transform.position.z);
				highLightedObject.transform.position = gameObject.transform.position;
			} else {


				try {
					var dis = highLightedObject.transform.position.z - UnityEngine.Camera.main.transform.position.z;

					Vector3 mousePosInWorld =
						new Vector3 (Input.mousePosition.x, Input.mousePosition.y, dis);

					if (SnapOn == false) {
						Vector3 v3 = cameraUsing.ScreenToWorldPoint (mousePosInWorld);

						// Objects are placed at z 0 and the gizmo is moved onto the object,
						// keeping them together.
						highLightedObject.transform.position = new Vector3 (transOffset.x + v3.x, transOffset.y + v3.y, 0);
						gameObject.transform.position = highLightedObject.transform.position;
					} else {
							// In snap mode the position is only recalculated when the pointer has
							// moved. The world position, grab offset included, is rounded to whole
							// units, and the result stays on the grid as long as gridSize is 1. The
							// early return skips the rest of Update.
							if (prepos != mousePosInWorld) {
							curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z);

							curPosition = cameraUsing.ScreenToWorldPoint (curScreenPoint) + offset;
							curPosition.x = Mathf.Round (transOffset.x + curPosition.x) * gridSize;
							curPosition.y = Mathf.Round (transOffset.y + curPosition.y) * gridSize;


							highLightedObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
							transform.position = highLightedObject.transform.position;
							prepos = mousePosInWorld;
						} else {
							return;
						}

					}


				} catch (MissingReferenceException) {
				
					transform.position = new Vector3 (-200f, 0f, -3f);
					ControllerOnScreen = false;
					isRotating = false;
					isTranslating = false;
					RTCameraController.me.cameraSliderOnn = true;
				}
			}

		} 

	}

	/// <summary>
	/// Plays a sound, then removes the selection from MainView.allobjs and destroys it. In the
	/// tutorial this happens only at step 8, which also advances to step 9, moves the arrow and
	/// hides plane 2; at other tutorial steps selectedObject is kept. The gizmo is not moved here.
	/// </summary>
	public void DeleteObject ()
	{

		GameObject.Find ("Soundmanager").SendMessage ("Checksound", 1);
		if(TutorialCheck.inTutorialMoode == false)
		{
			MainView.allobjs.Remove (selectedObject);
			Destroy (selectedObject);
		}
		else if(TutorialCheck.HelpCount==8)
		{
			
		TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3 (0.29f, -0.01f, 0);
		TutorialCheck.mee.helpArrow.GetComponent<GUITexture> ().texture = TutorialCheck.mee.Arrowdirection [1];

		TutorialCheck.HelpCount++;
		TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures [TutorialCheck.HelpCount];	


		TutorialCheck.mee.planess [2].SetActive (false);

			MainView.allobjs.Remove (selectedObject);
			Destroy (selectedObject);
			selectedObject = null;
			currentSelectedObject = null;



		}
		else
		{
			return;
		}

		selectedObject = null;
	}

	/// <summary>
	/// Unity calls this on a press over this object's collider; the stored depth and offset are
	/// used only by snap-mode dragging.
	/// </summary>
	void OnMouseDown ()
	{
		// store Z value of the object
		scanPos = gameObject.transform.position;
		screenPoint = cameraUsing.WorldToScreenPoint (scanPos);

		// store offset = gameobject world pos - mouse world pos
		offset = scanPos - cameraUsing.ScreenToWorldPoint (
			new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z));
	}
}
