/*
 * Runs a motorbike rigidbody one physics step at a time, with touch buttons as its controls. Each
 * step turns the rear wheel's rpm and the current gear into engine RPM, then shifts gear. Next it
 * places the wheel meshes, swingarm and lower fork from raycasts, and reads the touches into
 * throttle and lean axes. Lean pushes the rider body and is passed on to CharController.obj.
 * Throttle adds velocity directly while a wheel touches ground. Awake caches the rigidbody and
 * wheel renderers, which Start and FixedUpdate then use.
 */
using UnityEngine;

public class Pro_Bike : MonoBehaviour {
	public WheelCollider coll_frontWheel;
	public WheelCollider coll_rearWheel;
	public GameObject meshFrontWheel;
	public GameObject meshRearWheel;

	private float stiffPowerGain;
	private float tmpMassShift;

	public bool crashed;
	public float crashAngle01;
	public float crashAngle02;
	public float crashAngle03;
	public float crashAngle04;
	public Transform CoM;
	public float normalCoM;
	public float CoMWhenCrahsed;
	public Transform rearPendulumn;
	public Transform steeringWheel;
	public Transform suspensionFront_down;
	private bool isFrontWheelInAir = true;
	private bool forgeBlocked = true;
	private float normalFrontSuspSpring;
	private float normalRearSuspSpring;
	private float baseDistance;
	private AnimationCurve wheelbarRestrictCurve = new AnimationCurve(new Keyframe(0, 20), new Keyframe(100, 1));
	private float tempMaxWheelAngle;
	private float wheelPossibleAngle;
	private Vector3 wheelCCenter;

	private RaycastHit hit;

	public float bikeSpeed;
	public float frontBrakePower;
	public float EngineTorque;
	public float airRes;
	public float MaxEngineRPM;
	public float EngineRedline;
	public float MinEngineRPM;
	public float EngineRPM;
	public float[] GearRatio;
	public int CurrentGear;
	private bool ESP;
	private Rigidbody thisRigidBody;
	private Renderer MFWheelRenderer;
	private Renderer MRWheelRenderer;
	public SmoothFollowCs smoothFollowRef;
	public Rigidbody CharBody;
	private float bodyforce;
	private float _horizontal;
	private float _vertical;
	public Camera UICamera;
	private Quaternion rearPendRotation;
	private Vector3 temPos;
	private Vector3 cOm;
	private Vector3 comPos;
	private float springWeakness;
	private float turn;
	public bool ForMobile;
	void Awake() {
		Input.multiTouchEnabled = true;
		thisRigidBody = GetComponent<Rigidbody> ();
		MFWheelRenderer = meshFrontWheel.GetComponent<Renderer> ();
		MRWheelRenderer = meshRearWheel.GetComponent<Renderer> ();
		smoothFollowRef.player = transform;
	}

	// Use this for initialization
	void Start() {
		// The rigidbody's centre of mass is taken from the CoM marker's local position, so moving
		// that marker in the scene moves the mass.
		thisRigidBody.centerOfMass = new Vector3 (
			CoM.localPosition.x,
			CoM.localPosition.y,
			CoM.localPosition.z);
		MFWheelRenderer.material.color = Color.black;
		MRWheelRenderer.material.color = Color.black;
		thisRigidBody.interpolation = RigidbodyInterpolation.Interpolate;
		// Applied once at start, so the value set in the inspector is multiplied by 30 before any
		// later use.
		frontBrakePower *= 30;

		// These rest strengths are the targets that the suspension restoration methods step back
		// toward.
		normalRearSuspSpring = coll_rearWheel.suspensionSpring.spring;
		normalFrontSuspSpring = coll_frontWheel.suspensionSpring.spring;

		// Wheelbase measured along the bike's local forward axis: the front axle's z minus the
		// rear axle's z.
		baseDistance = coll_frontWheel.transform.localPosition.z - coll_rearWheel.transform.localPosition.z;
		ForMobile = true;
	}

	// FixedUpdate used for physics
	private float Rbikespeed ;
	void FixedUpdate() {
		
		
		// For example, a rear wheel at 300 rpm in a gear of ratio 3 gives 900. Anything above the
		// redline is pinned to MaxEngineRPM, which makes ShiftGears look for a higher-index gear.
		// CurrentGear must be a valid index into GearRatio.
		EngineRPM = coll_rearWheel.rpm * GearRatio [CurrentGear];
		if (EngineRPM > EngineRedline) {
			EngineRPM = MaxEngineRPM;
		}
		ShiftGears ();

		// Runs after the gear logic, and before the swingarm and fork code below, which read the
		// wheel meshes' new local positions.
		ApplyLocalPositionToVisuals(coll_frontWheel);
		ApplyLocalPositionToVisuals(coll_rearWheel);

		rearPendRotation = rearPendulumn.transform.localRotation;
		// The swingarm's pitch in degrees follows the rear wheel's height. For example, a wheel
		// local y of 0.05 gives -8 + 5 = -3.
		rearPendRotation = Quaternion.Euler (-8 + meshRearWheel.transform.localPosition.y * 100, rearPendRotation.eulerAngles.y, rearPendRotation.eulerAngles.z);
		rearPendulumn.transform.localRotation = rearPendRotation;

		// The lower fork sits 0.15 below the front wheel. The wheel is then pulled back in z by
		// (fork y + 0.4) / 5. For example, a wheel y of 0.1 puts the fork at -0.05 and moves the
		// wheel back 0.07.
		temPos = suspensionFront_down.transform.localPosition;
		temPos.y = meshFrontWheel.transform.localPosition.y - 0.15f;
		suspensionFront_down.transform.localPosition = temPos;
		temPos = meshFrontWheel.transform.localPosition;
		temPos.z = meshFrontWheel.transform.localPosition.z - (suspensionFront_down.transform.localPosition.y + 0.4f)/ 5f;
		meshFrontWheel.transform.localPosition = temPos;

		// Both wheels go back to black every step, and only the throttle or reverse branch below
		// colours the rear one for that step.
		MFWheelRenderer.material.color = Color.black;
		MRWheelRenderer.material.color = Color.black;

		if (!crashed) {
			// Drag grows with speed: at 21 m/s and an airRes of 1 it is 0.1. Angular drag is 7
			// plus speed / 20, so 20 m/s gives 8.
			thisRigidBody.drag = thisRigidBody.velocity.magnitude / 210 * airRes;
			thisRigidBody.angularDrag = 7.0f + thisRigidBody.velocity.magnitude / 20;
		}

		// Converts m/s to km/h, rounded to one decimal: 10 m/s gives 36.0.
		bikeSpeed = Mathf.Round (thisRigidBody.velocity.magnitude * 3.6f * 10.0f) * 0.1f;

		// Buttons are matched by exact GameObject name through a 3D raycast, so they need
		// colliders. Each touching finger moves the axis 0.1 per step, so going from 0 to full
		// takes ten steps. An axis whose buttons no finger touches drops to 0 at once.
		if (Input.touchCount > 0) {
			bool throttled = false, leaned = false;
			foreach (Touch touch in Input.touches)	 {
				Ray ray = UICamera.ScreenPointToRay (touch.position);
				if (Physics.Raycast (ray, out hit)) {
					if (hit.transform.gameObject.name == "ForwardInput") {
						throttled = true;
						_vertical += 0.1f;
						if (_vertical > 1)
							_vertical = 1;
					}
					if (hit.transform.gameObject.name == "BackwardInput") {
						throttled = true;
						_vertical -= 0.1f;
						if (_vertical < -1)
							_vertical = -1;
					}
					if (hit.transform.gameObject.name == "LeftLean") {
						leaned = true;
						_horizontal -= 0.1f;
						if (_horizontal < -1)
							_horizontal = -1;
					}
					if (hit.transform.gameObject.name == "RightLean") {
						leaned = true;
						_horizontal += 0.1f;
						if (_horizontal > 1)
							_horizontal = 1;
					}
				}
			}
			if (!throttled)
				_vertical = 0;
			if (!leaned)
				_horizontal = 0;
		} else {
			_vertical = 0;
			_horizontal = 0;
		}
		
		// Positive lean picks the rider's forward pose, negative the backward pose, and zero the
		// normal pose.
		if ( _horizontal > .0f) {
				CharController.obj.LeanForward ();
			} else if ( _horizontal < .0f) {
				CharController.obj.LeanBackWard ();
			} else {
				CharController.obj.LeanNormal ();
			}

		// Full lean pushes the rider body with 1500 along the bike's forward axis, and full
		// backward lean pulls it with the same force.
		bodyforce = 1500 * _horizontal;

		CharBody.AddForce (thisRigidBody.transform.forward * bodyforce);

		if (!crashed) {
			// Throttle needs at least one grounded wheel. Full forward adds 0.55 to the velocity
			// per step, full reverse takes away 0.1. Both branches put the CoM marker at z
			// tmpMassShift and y normalCoM and copy it to the rigidbody.
			if (coll_rearWheel.isGrounded || coll_frontWheel.isGrounded) {
				if (_vertical > 0) {

					thisRigidBody.velocity += thisRigidBody.transform.forward * _vertical * 0.55f;

					MRWheelRenderer.material.color = Color.green;

					temPos = CoM.localPosition;
					temPos.z = tmpMassShift;
					temPos.y = normalCoM;
					CoM.localPosition = temPos;
					thisRigidBody.centerOfMass = CoM.localPosition;
				} else if (_vertical < 0) {
					thisRigidBody.velocity += thisRigidBody.transform.forward * _vertical * 0.1f ;

					MRWheelRenderer.material.color = Color.red;

					temPos = CoM.localPosition;
					temPos.z = tmpMassShift;
					temPos.y = normalCoM;
					CoM.localPosition = temPos;
					thisRigidBody.centerOfMass = CoM.localPosition;
				}
			}
		}
		// The dot product of the normalised velocity and the forward axis is positive when the
		// bike moves forward. At rest the velocity normalises to zero, so neither branch runs.
		Vector3 normVector = thisRigidBody.velocity;
		normVector.Normalize ();
		Vector3 forVector = thisRigidBody.transform.forward;
		forVector.Normalize ();
		float dotProduct = normVector.x * forVector.x + normVector.y * forVector.y + normVector.z * forVector.z;
		if (coll_rearWheel.isGrounded) {
			// With the rear wheel grounded and moving forward, 5% of the velocity is lost each
			// step, so 10 m/s becomes 9.5.
			if (dotProduct > 0f) {
				thisRigidBody.velocity -= thisRigidBody.velocity * 0.05f;
			} else if (dotProduct < 0) {
			}
		} else {
			// Motor torque is set only while the rear wheel is in the air: full throttle gives
			// 500.
			coll_rearWheel.motorTorque = _vertical * 500;
		}
		// Steering limit by speed, from 20 at 0 km/h down to 1 at 100 km/h.
		tempMaxWheelAngle = wheelbarRestrictCurve.Evaluate (bikeSpeed);
		if (Input.GetKey ("r")) {
			ResetBike ();
		}
	}
	/// <summary>
	/// Calls MainView.mee.EditMode first, then reloads the current level.
	/// </summary>
	public void ResetScene(){
		
		MainView.mee.EditMode ();
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// With Right Shift held, the bike is first moved to (0, 1, -11) and faces +z. It is always
	/// lifted 0.1, keeps only its yaw, and loses all its motion. Its CoM returns to (0, normalCoM,
	/// 0), and every wheel torque is cleared.
	/// </summary>
	public void ResetBike() {
		if (Input.GetKey (KeyCode.RightShift)) {
			transform.position = new Vector3 (0, 1, -11);
			transform.rotation = Quaternion.Euler (0, 0, 0);
		}
		crashed = false;

		transform.position += new Vector3 (0, 0.1f, 0);

		transform.rotation = Quaternion.Euler (0, transform.localEulerAngles.y, 0);
		thisRigidBody.velocity = Vector3.zero;
		thisRigidBody.angularVelocity = Vector3.zero;

		cOm = CoM.localPosition;
		cOm.x = 0.0f;
		cOm.y = normalCoM;
		cOm.z = 0.0f;
		CoM.localPosition = cOm;

		coll_frontWheel.motorTorque = 0;
		coll_frontWheel.brakeTorque = 0;
		coll_rearWheel.motorTorque = 0;
		coll_rearWheel.brakeTorque = 0;
		thisRigidBody.centerOfMass = new Vector3 (
			CoM.localPosition.x,
			CoM.localPosition.y,
			CoM.localPosition.z);
		Debug.Log ("bike got reset");
	}

	/// <summary>
	/// Both checks can run in one call. When RPM is at or above the maximum, gears are scanned from
	/// index 0 for the first one that keeps RPM below it. When RPM is at or below the minimum,
	/// gears are scanned from the last index for the first one that keeps RPM above it. Example:
	/// ratios {3, 2, 1}, rear rpm 400 and a maximum of 1000 give gear 1, since 1200 fails and 800
	/// passes. If no gear fits, the gear stays unchanged.
	/// </summary>
	void ShiftGears() {
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int i = 0; i < GearRatio.Length; i++) {
				if (coll_rearWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}

		if (EngineRPM <= MinEngineRPM) {
			AppropriateGear = CurrentGear;
			for (int j = GearRatio.Length-1; j >= 0; j--) {
				if (coll_rearWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}

	/// <summary>
	/// The visual wheel is the collider's first child; with no child nothing is done. A ray goes
	/// down from the collider's centre over the suspension travel plus the radius. On a hit the
	/// wheel sits one radius above the hit point; on a miss it hangs at full suspension travel.
	/// Only a collider named "coll_front_wheel" updates isFrontWheelInAir.
	/// </summary>
	void ApplyLocalPositionToVisuals(WheelCollider collider) {
		if (collider.transform.childCount == 0) {
			return;
		}

		Transform visualWheel = collider.transform.GetChild (0);

		wheelCCenter = collider.transform.TransformPoint (collider.center);

		if (Physics.Raycast (wheelCCenter, -collider.transform.up, out hit, collider.suspensionDistance + collider.radius)) {
			visualWheel.transform.position = hit.point + (collider.transform.up * collider.radius);
			if (collider.name == "coll_front_wheel") {
				isFrontWheelInAir = false;
			}
		} else {
			visualWheel.transform.position = wheelCCenter - (collider.transform.up * collider.suspensionDistance);
			if (collider.name == "coll_front_wheel") {
				isFrontWheelInAir = true;
			}
		}
		Vector3 position;
		Quaternion rotation;
		collider.GetWorldPose (out position, out rotation);

		// Degrees per step are rpm / 60 × 360 × deltaTime, so 60 rpm over 0.02 s gives 7.2
		// degrees.
		visualWheel.Rotate (collider.rpm / 60 * 360 * Time.deltaTime, 0.0f, 0.0f);
	}
		
	/// <summary>
	/// Each call lowers the rear spring by 500 while it is above its stored rest value.
	/// </summary>
	void RearSuspensionRestoration() {
		if (coll_rearWheel.suspensionSpring.spring > normalRearSuspSpring) {
			JointSpring js = coll_rearWheel.suspensionSpring;
			js.spring = js.spring - 500;
			coll_rearWheel.suspensionSpring = js;
		}
	}

	/// <summary>
	/// The first call, while forgeBlocked is still true, sets the spring to sprWeakness once. Each
	/// later call adds 500 while it is below rest. Example: rest 35000 and weakness 34200 give
	/// 34700 after that first call.
	/// </summary>
	void FrontSuspensionRestoration(int sprWeakness) {
		if (forgeBlocked) {
			JointSpring js = coll_frontWheel.suspensionSpring;
			js.spring = sprWeakness;
			coll_frontWheel.suspensionSpring = js;
			forgeBlocked = false;
		}

		if (coll_frontWheel.suspensionSpring.spring < normalFrontSuspSpring) {
			JointSpring js = coll_frontWheel.suspensionSpring;
			js.spring = js.spring + 500;
			coll_frontWheel.suspensionSpring = js;
		}	
	}
	private float touchVal;
	/// <summary>
	/// Stores the input clamped to the range -1 to 1.
	/// </summary>
	public void RightRotate(float f) {
		touchVal = Mathf.Clamp (f, -1f, 1f);
	}

	private float AccelateTouch;
	private float AccelerationVal;
	/// <summary>
	/// Stores the input clamped to the range 0 to 1. BrakeIt writes -1 to the same field, whatever
	/// value it is given.
	/// </summary>
	public void Accelerate(float val) {
		AccelateTouch = Mathf.Clamp(val, 0f, 1f);
	}

	public void BrakeIt(float val) {
		AccelateTouch = -1f;
	}
}
