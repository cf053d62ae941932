/*
 * Same ground following and spinning as a wheel matched to its WheelCollider, but the spin is
 * about z and the steer is offset by -90 degrees. It also writes whether the collider touches
 * ground to the static isair.
 */
using UnityEngine;
using UnityEngine.UI;

public class wheelalignment : MonoBehaviour {
  public WheelCollider corresponding;
  float rotationvalue;
  /// <summary>
  /// Static, so with several instances the last one updated in a frame decides the value.
  /// </summary>
  public static bool isair;
  WheelHit groundHit;
	// Use this for initialization
	void Start () {
	
	}
    void Update() {
        RaycastHit hit;
  Vector3 wheelpos = corresponding.transform.TransformPoint(corresponding.center);
        // The ray reaches suspension plus radius; on a hit, the wheel centre sits one radius above
        // the contact point.
        if(Physics.Raycast(wheelpos,-corresponding.transform.up,out hit,corresponding.suspensionDistance+corresponding.radius)){
    transform.position=hit.point + corresponding.transform.up*corresponding.radius;
            }
            else{
        transform.position=wheelpos-corresponding.transform.up*corresponding.suspensionDistance;
            }
        rotationvalue+=corresponding.rpm*6*Time.deltaTime;
        transform.rotation=corresponding.transform.rotation*Quaternion.Euler(0 ,corresponding.steerAngle-90,-rotationvalue);
        if(corresponding.GetGroundHit(out groundHit)){
            isair=false;
        }
        else{
            isair=true;
        }
    }
}
