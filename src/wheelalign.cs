/*
 * Makes a visual wheel follow a WheelCollider. It casts a ray down from the collider's centre to
 * place the wheel on the ground, or at full suspension drop when nothing is hit. It then spins the
 * wheel by the collider's rpm and turns it by the steer angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class wheelalign : MonoBehaviour {
  public WheelCollider corresponding;
  float rotationvalue;
	// Use this for initialization
	void Start () {
	
	}
    void Update() {
        RaycastHit hit;
  Vector3 wheelpos = corresponding.transform.TransformPoint(corresponding.center);
        if(Physics.Raycast(wheelpos,-corresponding.transform.up,out hit,corresponding.suspensionDistance+corresponding.radius)){
    transform.position=hit.point + corresponding.transform.up*corresponding.radius;
            }
            else{
        transform.position=wheelpos-corresponding.transform.up*corresponding.suspensionDistance;
            }
        // Multiplying rpm by 6 gives degrees per second (360/60), so at 60 rpm the wheel turns 360
        // degrees each second.
        rotationvalue+=corresponding.rpm*6*Time.deltaTime;
        transform.rotation=corresponding.transform.rotation*Quaternion.Euler(rotationvalue ,corresponding.steerAngle,0);
    }
	void OnCollisionEnter (Collision col) {
	if(col.gameObject)
		{
			col.transform.parent=transform;
		}
	}
}
