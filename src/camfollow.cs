/*
 * Makes this camera trail a helper object named "Player1" that itself chases the object tagged
 * "Player". Start finds Player1 once by name. Each frame, Update eases Player1 toward the tagged
 * object's position and copies its yaw, reads the P and O keys into the shared angle, then calls
 * Cam. Cam orbits this camera around Player1 at a fixed distance, with damped yaw and height, and
 * points it at Player1.
 */
using UnityEngine;

public class camfollow : MonoBehaviour {
	public static float height = 3;
	/// <summary>
	/// Static, so every camfollow instance shares one orbit offset in degrees.
	/// </summary>
	public static float angle = 180;
	Transform Player1;
	float change;
	float distance = 6.0f;
	public float heightDamping=2.0f;
	public float rotationDamping=3.0f;
	
	void Start() {
        Player1 = GameObject.Find("Player1").transform;
	}

	void Update () {
        Vector3 newPosition =new Vector3(Player1.transform.position.x + change, Player1.transform.position.y +  5, Player1.transform.position.z + 8f);        
        {
        	Vector3 playerPosition = new Vector3((GameObject.FindWithTag("Player").transform.position.x),
				               (GameObject.FindWithTag("Player").transform.position.y),
				               (GameObject.FindWithTag("Player").transform.position.z));
        	// The blend factor is 5 * deltaTime, so at 60 fps about 8% of the remaining gap closes
        	// each frame.
        	Player1.transform.position = Vector3.Lerp(Player1.transform.position, playerPosition, 5 * Time.deltaTime);
	      	Player1.transform.eulerAngles = new Vector3(Player1.transform.eulerAngles.x,
				             GameObject.FindWithTag("Player").transform.eulerAngles.y, Player1.transform.eulerAngles.z);
	      	// The angle changes by one degree per frame the key is held, so turn speed depends on
	      	// frame rate.
	      	if (Input.GetKey (KeyCode.P)) {
		      		angle = angle + 1;
	  			}    
	      	if (Input.GetKey (KeyCode.O)) {
		      		angle = angle - 1;
	      		}  
	      	Cam();
	}
}

	void Cam()
	{
		if (!Player1)  
				return;
		// With the default angle of 180, the back-step in Cam turns into a forward step, so the
		// camera sits 6 units in front of Player1 and looks back at it.
		float wantedAngle=Player1.eulerAngles.y - angle;
		float wantedHeight=Player1.position.y + height;
		float currentAngle=transform.eulerAngles.y;
		float currentHeight=transform.position.y;
		currentAngle=Mathf.LerpAngle(currentAngle,wantedAngle,rotationDamping*Time.deltaTime);
		currentHeight=Mathf.Lerp(currentHeight,wantedHeight,heightDamping*Time.deltaTime);
		Quaternion currentRotation=Quaternion.Euler(0,currentAngle,0);
		transform.position=Player1.position;
		transform.position-=currentRotation*Vector3.forward*distance;
		// The height is set after the horizontal offset so that it replaces the height from
		// Player1's position.
		transform.position=new Vector3(transform.position.x,currentHeight,transform.position.z);
		transform.LookAt(Player1);
	}
}
