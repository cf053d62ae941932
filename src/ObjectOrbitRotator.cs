/*
 * Turns CamPoint about its y axis when the player drags starting on the object named BIKE OBJECT,
 * and lets the spin coast after release.
 */
using UnityEngine;

public class ObjectOrbitRotator : MonoBehaviour {

	public GameObject CamPoint;
	public Camera Cam;

	RaycastHit hit;
	
	Ray Newray;
	
	bool isDown;
	
	float offsetx,offsety;
	float xdiff,ydiff,initx,inity;
	bool canRotate;
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{

			Newray = Cam.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			
			// The ray reaches 100 units. A press anywhere else clears canRotate, which stops both
			// dragging and coasting.
			if(Physics.Raycast(Newray,out hit,100) && hit.transform.name=="BIKE OBJECT")
			{
					canRotate=true;
			}
			else
			{
				canRotate=false;
			}

		}
		

		if(!canRotate)return;
		
		if(Input.GetMouseButtonDown(0))
		{
			isDown=true;
			
			initx=Input.mousePosition.x;
			inity=Input.mousePosition.y;

		}
	

		if(Input.GetMouseButtonUp(0))
		{
			
			isDown=false;
		
		}
		
	
		if(isDown)
		{
			
			xdiff =Input.mousePosition.x-initx;
			
			initx=Input.mousePosition.x;

			// Mouse movement in pixels times 0.04 gives degrees, so 50 px in one frame turns 2
			// degrees.
			offsetx=xdiff*0.04f;
			
			ydiff =Input.mousePosition.y-inity;
			
			inity=Input.mousePosition.y;

			offsety=ydiff*0.04f;
		}
		else
		{
			
			// Each frame keeps 97% of the offset, so the spin slows down smoothly.
			offsetx*=0.97f;
			
			offsety*=0.97f;

		}
		
		CamPoint.transform.Rotate(0,-offsetx,0);

	}
}
