/*
 * Moves this object along x by horizontal mouse swipes. On release, the normalised drag from press
 * to release picks a direction. A mostly sideways drag sets a target 50 units left or right of the
 * current x. Every frame the object eases toward that target while x stays within -20 to 0, and is
 * put back on the nearer bound when outside.
 */
using UnityEngine;

public class swipeDetection : MonoBehaviour {

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private float weight ;
	private float targetX ;
	public GameObject targ;
	private float speed = 0.05f;
	private float change = 50f;

	void Update() {	
		Swipe ();
	}

	public void Swipe(){
		if(Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}

		if(Input.GetMouseButtonUp(0))
		{
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			// After normalising, |y| < 0.5 means the drag lies within 30 degrees of horizontal. A
			// drag of zero length gives a zero vector, so no branch runs.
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

		
		if (transform.position.x <= 0 && transform.position.x >= -20) {
			// The step is deltaTime × 0.05, so at 60 fps each frame covers about 0.08% of the
			// remaining distance.
			transform.position = Vector3.Lerp (transform.position, new Vector3 (targetX, transform.position.y, transform.position.z), Time.deltaTime * speed);
		} else if (transform.position.x > 0) {
			// weight keeps the x it overshot to before it is clamped back.
			weight = transform.position.x ;
			transform.position = new Vector3 (0, transform.position.y, transform.position.z);
		} else if (transform.position.x < -20) {
			weight = transform.position.x ;
			transform.position = new Vector3 (-20, transform.position.y, transform.position.z);
		}
	}
	

}
