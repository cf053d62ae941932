/*
 * Builds a horizontal strip of inventory icons that the player swipes sideways with the mouse.
 * Start loads one texture per resource path, makes a GUITexture child for each under the
 * InventoryDisplay object, and lays them side by side by pixel inset. Update scrolls that parent
 * by each frame's mouse movement, lets it coast after release, keeps its x between -2 and 0, and
 * prints the icon under a held, still pointer.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestInventory : MonoBehaviour {
	
	float YOutPos = -2f;
	public float YPos;
	
	List<string> imageName = new List<string>(20);
	List<Texture2D> imageTexture = new List<Texture2D>(20);
	List<GameObject> Items = new List<GameObject>(20);
	bool inventaryPaused = false;
	public static bool showInventary = true;
	
	Texture2D _bigcone;
	Texture2D _bomb;
	GameObject Item;
	GameObject mainObj;
	float itemWidth;
	
	bool mouseDown;
	float x_initPos, x_current, x_diff;
	float outSpeed;
	int timeCount;
	bool clicked = false;
	
	/// <summary>
	/// Scales pixel movement to world units: a 50-pixel drag in one frame moves the strip by 0.1.
	/// </summary>
	float offset = 0.002f;
	
	void Start () {
		this.itemWidth = Screen.width * 0.15f;
		mainObj = GameObject.Find("InventoryDisplay");
		
		imageName.Add("Inventory/BoxBiglThin");//0
		imageName.Add("Inventory/BoxSmallThin");
		imageName.Add("Inventory/Curve90");
		imageName.Add("Inventory/One4CircleSmall");
		imageName.Add("Inventory/One4Circle");
		imageName.Add("Inventory/Ramp");
		imageName.Add("Inventory/InsideCurve");//6
		imageName.Add("Inventory/SmallCone");
		imageName.Add("Inventory/HalfCircle");//8
		imageName.Add("Inventory/BoxAngle");//9
		imageName.Add("Inventory/BoxSmallThick");//10
		imageName.Add("Inventory/BoxBiglThick");//11
		imageName.Add("Inventory/HalfRamp");//12
		imageName.Add("Inventory/BigCone");//13
		imageName.Add("Inventory/CurveConeSmall");//14
		imageName.Add("Inventory/CurveConeLong");//15
		imageName.Add("Inventory/CircleRotater");//16
		#region special objects
		imageName.Add("Inventory/circle");//17
		imageName.Add("Inventory/rocket");
		imageName.Add("Inventory/bomb");
		#endregion
		
		
		for (int i = 0; i < imageName.Count; i++)
		{
			imageTexture.Add(Resources.Load(imageName[i]) as Texture2D);
			
		}
		
	
		for (int i = 0; i < imageName.Count; i++)
		{
			Item = new GameObject("Item_"+i);
			Item.AddComponent<GUITexture>();
			Item.GetComponent<GUITexture>().texture = imageTexture[i];
			// Icon i starts i icon widths from the left; on an 800-pixel-wide screen each icon is
			// 120 pixels square, so icon 3 starts at 360.
			Item.GetComponent<GUITexture>().pixelInset = new Rect(i*itemWidth, 0, itemWidth, itemWidth);
			Item.transform.parent = mainObj.transform;
			Item.transform.localScale = new Vector3(0,0,0);
			Item.transform.position = new Vector3(0,0.8f,0);
			Items.Add(Item);
		}
		
	}
	
	
	void Update () 
	{
		if (inventaryPaused == false) {
			if (Input.GetMouseButtonDown (0)) {
				this.mouseDown = true;
				this.x_initPos = Input.mousePosition.x;
			}
          
			if (Input.GetMouseButtonUp (0)) {
				this.mouseDown = false;
				this.timeCount = 0;
				this.clicked = false;
			}
          
			if (this.mouseDown == true) {
				// During the tutorial, dragging is ignored except at help step 12; returning here
				// also skips the x clamp for this frame.
				if (TutorialCheck.inTutorialMoode == true && TutorialCheck.HelpCount != 12) {
					return;
				}
				
				this.timeCount++;
				this.x_current = Input.mousePosition.x;
				this.x_diff = x_current - x_initPos;
				// Moving the start point each frame makes x_diff the movement since the last
				// frame, not since the press.
				this.x_initPos = x_current;
				this.outSpeed = x_diff * offset;
				this.mainObj.transform.position = this.mainObj.transform.position + new Vector3 (outSpeed, 0f, 0f);
				
				// A press counts as a click once it has lasted over five frames with the pointer
				// moving at most one pixel per frame; clicked allows one hit test per press until
				// release.
				if (!this.clicked && this.timeCount > 5 && this.x_diff >= -1 && this.x_diff <= 1) {
					this.clicked = true;
					for (int i = 0; i<Items.Count; i++) {
                        if (Items[i].GetComponent<GUITexture>().HitTest(Input.mousePosition) == true){
							print("clicked obj: " + Items[i].GetComponent<GUITexture>().texture.name);
							break;
						}
						
					}
                    
				}
			} else {
				// After release the speed shrinks by 11% each frame, so the strip coasts to a
				// stop: 0.1 becomes about 0.089, then 0.079.
				this.outSpeed = this.outSpeed * 0.89f;
				this.mainObj.transform.position = this.mainObj.transform.position + new Vector3 (outSpeed, 0f, 0f);
			}
			
			if (this.mainObj.transform.position.x > 0) {
				this.x_diff = 0f;
				this.mainObj.transform.position = new Vector3 (0f, this.mainObj.transform.position.y, 
				this.mainObj.transform.position.z);
			}
			
			if (this.mainObj.transform.position.x < -2) {
				this.x_diff = 0f;
				this.mainObj.transform.position = new Vector3 (-2f, this.mainObj.transform.position.y, 
				this.mainObj.transform.position.z);
			}
		}
	}
	
}
