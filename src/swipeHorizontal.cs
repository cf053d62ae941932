/*
 * Slides targ along x while the mouse button is held. The press position is recorded, and each
 * held frame looks up the GUITexture named by ObjtoHave. A pointer inside that texture's rect
 * turns swiping off, anywhere else turns it on. While swiping, the current drag direction sets a
 * target 20 units from targ's x, and targ eases toward it within minLimit and maxLimit. Release
 * clears the flags and sets the target from this object's own x instead of targ's.
 */
using UnityEngine;

public class swipeHorizontal : MonoBehaviour {


		private Vector2 firstPressPos;
		private Vector2 secondPressPos;
		private Vector2 currentSwipe;
		private float weight ;
		private float targetX ;
		public GameObject targ;

		private bool swipingisOn ;
		private bool firstTouch ;
		private float firstTouchPosX;
		public string ObjtoHave ;
		public float maxLimit ;
		public float minLimit ;
		private float speed = 0.05f;
		private float change = 20f;
		void Update() {	
			Swipe ();
		}
	
	public void Swipe(){
		if(Input.GetMouseButtonDown(0))
		{
			
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
		
		if(Input.GetMouseButton(0))
		{
			// firstTouchPosX is latched once per hold from the press position. Both values come
			// from the same press, so the x comparison holds and the rect test decides.
			if(!firstTouch){
				firstTouchPosX = firstPressPos.x;
				firstTouch = true;
			}


			// GameObject.Find runs on every held frame, so an object named ObjtoHave with a
			// GUITexture must exist the whole time the button is down.
			if(GameObject.Find(ObjtoHave).GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition) && firstPressPos.x == firstTouchPosX)
			{
				print("POSES"+firstPressPos.x+"  "+firstTouchPosX);
				swipingisOn = false;
			}
				
			else
			{

				swipingisOn = true;
				print("POSES"+firstPressPos.x+"  "+firstTouchPosX);
			}
			}
			
		
		if(Input.GetMouseButtonUp(0))
		{
			firstTouch = false;
			swipingisOn = false;
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			currentSwipe.Normalize();
			
			if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			{
				
			}
			
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
			{
				
			}
			
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				targetX = transform.position.x - change;
			}
			
			if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				targetX = transform.position.x + change;
			}
		}
			if(swipingisOn)
			{
			print ("loop");
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			currentSwipe.Normalize();
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
				targetX = targ.transform.position.x - change;
			}
			
			if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
			{
			
				targetX = targ.transform.position.x + change;
			}

			
			// At or past maxLimit, targ eases toward maxLimit - 0.05 at a rate of deltaTime × 0.5.
			// At or below minLimit it jumps to minLimit + 0.05, and swiping stops until the next
			// hold.
			if (targ.transform.position.x >= maxLimit) {
				print ("x>=" + maxLimit);
				targ.transform.position = Vector3.Lerp (targ.transform.position, new Vector3(maxLimit -0.05f,targ.transform.position.y, targ.transform.position.z), Time.deltaTime * 0.5f);
			} else if (targ.transform.position.x <= minLimit) {
				print ("x<="+minLimit);
				swipingisOn = false;
				targ.transform.position = new Vector3(minLimit +0.05f,targ.transform.position.y, targ.transform.position.z);
			} else {
				print ("else all");
				targ.transform.position = Vector3.Lerp (targ.transform.position,new Vector3(targetX,targ.transform.position.y, targ.transform.position.z), Time.deltaTime * speed);
			}

			}
	}

	/// <summary>
	/// Clears the swiping flag, the same way a mouse release does.
	/// </summary>
	private void swipingisOut(){
		swipingisOn = false;
	}

}
