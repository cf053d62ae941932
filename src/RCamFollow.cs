/*
 * Each frame, moves the camera halfway toward a point 5 units from Target along the starting
 * offset direction.
 */
using UnityEngine;
public class RCamFollow : MonoBehaviour
{
public Transform Target;
private Vector3 dir;
private float dist =5;

void Start(){
	dir = transform.position - Target.position;
	dir.Normalize();
}



void Update()
{
	transform.position = Vector3.Lerp(transform.position ,  Target.position + (dir)*dist , 0.5f);
}




}
