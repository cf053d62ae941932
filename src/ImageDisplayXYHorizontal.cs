using UnityEngine;

/// <summary>
/// Swipeable strip of textures drawn with immediate-mode GUI inside a rotated or offset matrix,
/// with page dots.
/// </summary>
public class ImageDisplayXYHorizontal : MonoBehaviour {

	public SwipeControlXY swipeCtrl;
	public bool centerMatrixOnScreen = true;
	public Vector3 matrixPosition = Vector3.zero; //this is usefull if you have 16:9 or whatever resolution screen
	Quaternion quat = Quaternion.identity;  	// used to construct the matrix and rotate the matrix to a custom Euler rotation
  Matrix4x4 matrix = Matrix4x4.identity; 		// this is the matrix we set as GUI.matrix and then use to Multiply by the touches hitpoints

	Vector3 prevMatrixPosition;
	public float matrixAngle=0;
	float previousAngle = 0;
	
	Texture2D[] img ;
  public Rect imgRect;   //starting rect. it is the Central image image rect. account is taken
                      //of the matrixPosition and matrixAngle

  public Texture2D[] dot = new Texture2D[2];
  public Vector2 dotRelativeCenterPos; //relative pos to the img rect
  public bool expandInputAreaToFullWidth;   //to make little movements pressing the edges being easier to handle
  public bool displayAll;
  public bool debug;
  public GUIStyle debugBoxStyle;

  //tween
  GameObject tweenObject;
  Rect rect;
string str;
  int totalTextures = 30;
  //clickable
  public GUIText tex;


  // use this for preloading and assigning textures
	void Awake () {
      // Empty object used to hold a tween offset; OnGUI reads its local position to shift the
      // images.
      tweenObject = new GameObject();

    img = new Texture2D[totalTextures];
  
  for (int i = 0; i < totalTextures; i++)
  {
    // Every slot holds the same resource; the strip always has totalTextures entries.
    img[i] = Resources.Load("Inventory/BoxBiglThin") as Texture2D;
  }

  if(!swipeCtrl)
  {
    swipeCtrl = gameObject.GetComponent<SwipeControlXY>();
  }
  // An all-zero rect from the inspector means not set; it is replaced by the size of the first
  // texture, centred on the matrix origin.
  if(imgRect == new Rect(0,0,0,0))
  {
      imgRect = new Rect(-img[0].width * 0.5f, -img[0].height * 0.5f, img[0].width, img[0].height);
  }
  // One swipe step equals one image width, and the values run from 0 to the last index, horizontal
  // only.
  swipeCtrl.pxDistBetweenValues.x = img[0].width;
  swipeCtrl.pxDistBetweenValues.y = 0;

  swipeCtrl.maxValue.x = img.Length-1;
  swipeCtrl.maxValue.y = 0;

  if(expandInputAreaToFullWidth)
    swipeCtrl.SetActiveArea( new Rect( -Screen.width * 0.5f, imgRect.y, Screen.width, imgRect.height ) );
  else
    swipeCtrl.SetActiveArea( imgRect);

  // Edge rects come from imgRect even when the active area is widened to the full screen.
  swipeCtrl.CalculateEdgeRectsFromActiveArea(imgRect);
  swipeCtrl.Setup();


	//set matrixPosition to screencenter if desired
  if(dotRelativeCenterPos == Vector2.zero)
  {
    dotRelativeCenterPos.y = imgRect.height * 0.5f + 14;
  }
  dotRelativeCenterPos = new Vector2( imgRect.x + imgRect.width*0.5f + dotRelativeCenterPos.x,
    imgRect.y +imgRect.height*0.5f+ dotRelativeCenterPos.y);


  	// Uses Screen size as seen in Awake; a resolution change later does not move the matrix.
  	if(centerMatrixOnScreen)
		{
			matrixPosition.x += Mathf.Round(Screen.width*0.5f);
			matrixPosition.y += Mathf.Round(Screen.height*0.5f);
		}
  
	}
	
	void OnGUI()
	{
		// The matrix is rebuilt only on a change, and it is handed to the swipe control so touches
		// use the same transform.
		if(matrixAngle != previousAngle || matrixPosition != prevMatrixPosition)
		{
			quat.eulerAngles = new Vector3(0,0,matrixAngle);
			previousAngle = matrixAngle;
			matrix = Matrix4x4.TRS(matrixPosition,quat,Vector3.one);
			prevMatrixPosition = matrixPosition;
			swipeCtrl.matrix = matrix;
		}
    GUI.matrix = matrix;

    float posX = tweenObject.transform.localPosition.x;

    float posY = tweenObject.transform.localPosition.y;
    
		if(displayAll)//not applicable for infinite list
		{
			for(int i = 0; i<img.Length; i++)
			{
        // Images are placed two-thirds of a width apart at half size, and a swipe step moves the
        // strip by that spacing; each one is also an invisible button.
        rect = new Rect(posX +(imgRect.width/1.5f*i) - swipeCtrl.smoothValue.x * imgRect.width/1.5f, posY, imgRect.width/2,imgRect.height/2);
				GUI.DrawTexture(rect,img[i]);
        if (GUI.Button(rect, "sdad",new GUIStyle()))
        {
      
            str = "Button" + i;
            checkClick();
        }
			}
		}
		else //Infinite list.
		{
			// Fraction from -0.5 to 0.5 between the current image and the next one.
			float swipeOffset = swipeCtrl.smoothValue.x - Mathf.Round(swipeCtrl.smoothValue.x); // 0 to 1// in order to have 0 to -1 in an infinite list,
			//it is required to call check everytime the previousTargetValue is different.
			//however a single else statement can not be relied on the results of GUI.color.a to be exactly 0
			//thus I add two ifs AND an else statement
			float imgPosX = imgRect.x- swipeOffset * imgRect.width;

			// The current image fades out as the offset grows; with an offset of 0.3 its alpha is
			// 0.7.
			if(Mathf.Round(swipeCtrl.smoothValue.x) >=  0 && Mathf.Round(swipeCtrl.smoothValue.x) < img.Length)
			{
				GUI.color = new Color(1f,1f,1f,1-Mathf.Abs(swipeOffset));
				GUI.DrawTexture(new Rect(imgPosX,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)]);
			}
			// Neighbours get an alpha of only -offset or +offset, so at most one of them is drawn,
			// and only when the index exists.
			GUI.color = new Color(1f,1f,1f,0-swipeOffset);
			if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x) - 1 >=  0 && Mathf.Round(swipeCtrl.smoothValue.x)-1 < img.Length)
			{
				GUI.DrawTexture(new Rect(imgPosX-imgRect.width,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)-1]);
			}
			GUI.color = new Color(1f,1f,1f,0+swipeOffset);
			if(GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue.x)+1 < img.Length && Mathf.Round(swipeCtrl.smoothValue.x)+1 >=  0)
			{
				GUI.DrawTexture(new Rect(imgPosX+imgRect.width,imgRect.y,imgRect.width,imgRect.height),img[(int)Mathf.Round(swipeCtrl.smoothValue.x)+1]);
			}
			GUI.color = new Color(1f,1f,1f,1f);
		}

		if(dot.Length > 0)
		{
			for(int i = 0; i < img.Length; i++)
			{
				bool mainDot=false;
				// The dot of the rounded current index uses the second texture.
				if(i == Mathf.Round(swipeCtrl.smoothValue.x))
				{
					mainDot = true;}
				if(!mainDot)
				{
					GUI.DrawTexture(
				new Rect(
				dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f+i*dot[0].width,
				Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f),
				dot[0].width,
				dot[0].height),
				dot[0]);
				}
				else
				{
					GUI.DrawTexture(
				new Rect(
				Mathf.Round(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f+i*dot[0].width),
				Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f),
				dot[0].width,
				dot[0].height),
				dot[1]);
				}
			}
		}

		if(debug)
		{
			GUI.Box(new Rect(-2,-2,4,4),"",debugBoxStyle);
			GUI.Box(imgRect, "imgRect with matrix",debugBoxStyle);
			GUI.Box(swipeCtrl.leftEdgeRectForClickSwitch, "<<",debugBoxStyle);
			GUI.Box(swipeCtrl.rightEdgeRectForClickSwitch, ">>",debugBoxStyle);
			GUI.Box(swipeCtrl.activeArea, "activeArea",debugBoxStyle);
			// The matrix is reset so the mouse labels are placed in plain screen space.
			GUI.matrix = Matrix4x4.identity;

			GUI.Label(
			new Rect(Input.mousePosition.x + 15,Screen.height-Input.mousePosition.y -15,200,100),
			"screen-mouse: "+Input.mousePosition.x +", "+Input.mousePosition.y +
			"\nscreen-touch + gui: "+Input.mousePosition.x+", "+(Screen.height - Input.mousePosition.y));

			Vector3 pos = swipeCtrl.matrix.MultiplyPoint3x4(new Vector3(Input.mousePosition.x-Screen.width*0.5f,Input.mousePosition.y-Screen.height*0.5f,0));
			Vector2 resultingPos = new Vector2(pos.x - Screen.width*0.5f, pos.y - Screen.height*0.5f);
			Vector2 pos2 = new Vector2(pos.x - Screen.width*0.5f, Screen.height-pos.y - Screen.height*0.5f);
			GUI.Label(
				new Rect(Input.mousePosition.x + 15,Screen.height- Input.mousePosition.y +15,200,100),
				"matrix-mouse: "+Mathf.Round(resultingPos.x) +", "+Mathf.Round(resultingPos.y)
				+"\nmatrix-touch + gui: "+Mathf.Round(pos2.x)+", "+Mathf.Round(pos2.y)
				);

		}
	}


  void checkClick()
  {

    // Clicks register only while the swipe control allows them.
    if (SwipeControlXY.canClickable)
    {
      print("Clicked On " + str);
      tex.text = "Clicked On " + str;
    }

  }

}
