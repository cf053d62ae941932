/*
 * Drives a 2D physics motorbike and its rider from touch input, and handles the crash switch from
 * the animated rider to a ragdoll. Start sets the static handles (obj, CharController.obj, the
 * camera follow target), applies outfit textures, sets the center of mass and restores a save
 * point. Each FixedUpdate turns touches on named UI colliders into throttle and lean values, poses
 * the rider, raycasts under both wheels for ground contact and applies force or angular velocity.
 * A crash runs Exploid, then ConvertBodyTo3D, then ConvertAnimToPhyChar, which freezes the 2D
 * bodies, hands motion to 3D rigidbodies and sets holded so FixedUpdate stops; in multiplayer it
 * schedules a respawn instead.
 */
using UnityEngine;
using System.Collections;

public class RBike : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start to the latest bike, so other code reaches the player bike through it.
	/// </summary>
	public static RBike obj;
	private Rigidbody2D body;
	public Rigidbody2D frontwheel;
	public Rigidbody2D backwheel;
	public Rigidbody2D charbody;
	public WheelJoint2D backwheeljoint;
	public WheelJoint2D frontwheeljoint;
	public GameObject FSuspension;
	public GameObject BWheelRod;
	public Transform COM;
	public Camera UICamera;
	/// <summary>
	/// Lean input, kept within -1..1 by the touch handling and reset to 0 when no lean button is
	/// touched.
	/// </summary>
	public float _horizontal;
	/// <summary>
	/// Throttle input in -1..1; positive pushes forward along BikeDirection.
	/// </summary>
	private float _vertical;
	private Vector2 BikeDirection;
	private RaycastHit hit;
	private float angvel;
	public GameObject AnChar;
	public GameObject PhChar;
	public GameObject bike3d_col;
	private GameObject fullset;
	private float wheelradius;
	/// <summary>
	/// 0 while riding; ConvertAnimToPhyChar sets it to 1, after which FixedUpdate returns at once.
	/// </summary>
	public int holded;
	public bool IsMobile;
	public GameObject LeanJoyStick;
	private RaycastHit2D rayHit_front;
	private RaycastHit2D rayHit_back;
	public GameObject Hipp;
	public GameObject rightLeg;
	public GameObject leftleg;
	public GameObject righthand;
	public GameObject lefthand;
	/// <summary>
	/// Push used by ApplyTorqueBike while the rear wheel is grounded; AddExtraForce overrides it
	/// for a while.
	/// </summary>
	private int movingforce = 1500;

	public GameObject BikeParent;
	public Vector3 SafePointPos_MultiPlayer;
	private bool isRegenerating;

	void Start ()
	{
		Menu_BikeMaster.goingtoFail=false;
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			SafePointPos_MultiPlayer=transform.position;
		}
		GameObject uicam=Instantiate(Resources.Load("UICamera(Controls)")) as GameObject;
		UICamera=uicam.GetComponent<Camera>();
		LeanJoyStick=GameObject.Find("LeanJoyStick");
		obj=this;
		// The player's rider is the one that CharController.obj poses, whichever rider woke last.
		CharController.obj = AnChar.GetComponent<CharController>();
		// The rider wears the outfit chosen on the upgrade page.
		SetHelmetTexture(Resources.Load("Helmets/Helmet" + BikeUpgrade.current_helmet) as Texture2D);
		SetCharJacketTexture(Resources.Load("Jersey/jersy" + BikeUpgrade.current_jacket) as Texture2D);
		SetCharPantTexture(Resources.Load("Pants/pant" + BikeUpgrade.current_pant) as Texture2D);
		this.body = GetComponent<Rigidbody2D> ();
		// COM's local position is used as is, so it matches the body's local space only when COM
		// is a direct child.
		this.body.centerOfMass = new Vector2 (this.COM.localPosition.x, this.COM.localPosition.y);
	
		if(SmoothFollowCs.mee)
		SmoothFollowCs.mee.player=this.transform;
		SmoothFollowCs.mee.playerhead = Hipp.transform;

	
		// Turning PhChar off and on again runs OnDisable and OnEnable on its components.
		this.PhChar.SetActive (false);
		this.PhChar.SetActive (true);
		this.wheelradius = frontwheel.transform.GetComponent<CircleCollider2D> ().radius;
		this.holded=0;

		// Vector3.one marks "no save point"; any other value moves the whole bike set there.
		if (GameController.savepoint != Vector3.one)
			this.transform.parent.position = GameController.savepoint;

		this.IsMobile=true;
		if(SoundManager.obj)
		{
			SoundManager.obj.stopBikeSound();
			SoundManager.obj.playBikeSound(1,0,true);
		}
		if(Menu_BikeMaster.IsMultiPlayer)
			InvokeRepeating("ValuesUpdate",0,0.1f);

	}
	void Regenerate()
	{
		// Respawns 2 units above the stored safe point, upright, and clears the flag so a later
		// crash can schedule another respawn.
		Vector3 regPos=SafePointPos_MultiPlayer;
		regPos.y+=2;
		transform.position=regPos;
		transform.rotation=Quaternion.Euler(Vector3.zero);
		isRegenerating=false;
	}
	public void ConvertAnimToPhyChar()
	{
		// In multiplayer there is no ragdoll. The flag keeps repeated crash calls within the
		// one-second delay from queueing more respawns.
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			if(!isRegenerating)
			{
				isRegenerating=true;
				Invoke("Regenerate",1f);
			}
			return;
		}
		// Frees the limbs, makes bike3d_col a root carrying this bike, and remembers the old
		// parent in fullset for ClearBikeSet.
		this.RemoveJoints ();
		this.fullset = this.transform.parent.gameObject;
		this.bike3d_col.transform.parent = null;
		this.transform.parent = this.bike3d_col.transform;
		this.PhChar.transform.parent = null;
		if (this.holded == 0)
			this.holded = 1;
		// Horizontal speed is doubled for the 3D body, e.g. 2D velocity (5, 1) becomes (10, 1, 0).
		this.bike3d_col.GetComponent<Rigidbody>().velocity=new Vector3(body.velocity.x * 2f,body.velocity.y, 0f);
	}

	void RemoveJoints()
	{
		// The ragdoll hips get three times the horizontal speed, e.g. (5, 1) becomes (15, 1, 0),
		// before the objects holding the limb hinges are disabled.
		this.PhChar.transform.FindChild ("Hips001").GetComponent<Rigidbody>().velocity = new Vector3 (this.body.velocity.x *3f, this.body.velocity.y, 0f);
		this.rightLeg.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		this.leftleg.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		this.righthand.GetComponent<HingeJoint> ().gameObject.SetActive (false);
		this.lefthand.GetComponent<HingeJoint> ().gameObject.SetActive (false);
	}
	
	public void ClearBikeSet()
	{
		Destroy(fullset);
		Destroy (bike3d_col);
		Destroy (PhChar);
		Destroy (AnChar);
		Destroy (UICamera.gameObject);
	}

	public void ConvertBodyTo3D()
	{
		// Freezes the 2D bike and wheels and lets the 3D collider fall. The fail is reported after
		// 2 s in normal levels and after 0.5 s in the editor and user levels, and the crash clip
		// plays only if the level is not already complete.
		if(Menu_BikeMaster.IsMultiPlayer)
			return;
		
		Menu_BikeMaster.goingtoFail = true;
		SmoothFollowCs.mee.Islongview2=false;
	
		this.GetComponent<Rigidbody2D> ().isKinematic = true;
		this.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
		this.bike3d_col.GetComponent<Rigidbody>().isKinematic = false;
		 this.frontwheel.isKinematic = backwheel.isKinematic=true;
		
		if(Application.loadedLevelName!="LevelEditor" && Application.loadedLevelName!="LEVEL_USERS")
		{
		Debug.Log("notify lfail to GameCOntroller");
		Invoke("NotifyLevelFail",2f);
		}
		else
		{
			Invoke("NotifyLevelFail",0.5f);
		}
		if (SoundManager.obj && !GameController.isLevelCompleted)
			SoundManager.obj.PlaySource2Clip (1, 0);
	}
	void NotifyLevelFail()
	{
		Debug.Log ("Notifying level fail.. in Rbike "+Application.loadedLevelName);
		// The same scene-name test picks which controller receives the fail.
		if(Application.loadedLevelName!="LevelEditor" && Application.loadedLevelName!="LEVEL_USERS")
		{
		GameController.NotifyLevelFail ();
		}
		else
		{
			LevelEditorController.NotifyLevelFail ();
		}
	}

	
	public void Exploid()
	{
		Debug.LogError("Explod---");
		// Opponents ignore this. ConvertBodyTo3D runs first so bike3d_col is already dynamic when
		// its velocity is set and the kicks below are added: the bike up and right, the rider up
		// and left.
		if(transform.tag=="Opponent")
			return;
		ConvertBodyTo3D ();
		ConvertAnimToPhyChar ();
		if(Menu_BikeMaster.IsMultiPlayer)
			return;
		this.bike3d_col.GetComponent<Rigidbody>().AddForce(500f, 2000f, 0f);
		PhChar.transform.FindChild("Hips001").GetComponent<Rigidbody>().AddForce(-500f, 6000f, 0f);
	}
	
	public float BoostSpeed = 1500.0f;
#region LateUpdate functions
	void ValuesUpdate()
	{
		if(Menu_BikeMaster.IsMultiPlayer && !GameController.isLevelCompleted)
		{
		}
	}
	#endregion




	void FixedUpdate ()
	{
		if (BikeUpgrade.IsGamePaused == true)
				return;
		if(this.holded==1)
			return;
		
		if(Input.touchCount>0)
		{
			// Throttle or lean whose buttons no finger touches drops to 0, as with no touch at all.
			bool throttled=false, leaned=false;

			foreach (Touch touch in Input.touches)
			{

				// Each touch is cast through UICamera, and the hit object's name picks the action.
				// A held button moves its value by 0.1 per physics step, so full throttle from 0
				// takes 10 steps, or 0.2 s at Unity's default 0.02 s step.
				Ray ray = UICamera.ScreenPointToRay (touch.position);

				if (Physics.Raycast (ray, out hit)) {
					if (hit.transform.gameObject.name == "ForwardInput") {
						throttled=true;
						_vertical += .1f;
						if (_vertical > 1) {
							_vertical= 1;
						}
					} 
					if (hit.transform.gameObject.name == "BackwardInput") {
						throttled=true;
						_vertical -= .1f;
						if (_vertical < -1) {
							_vertical = -1;
						}
					}
					if (hit.transform.gameObject.name == "LeftLean") {
						leaned=true;
						_horizontal -= .1f;
										
						if (_horizontal < -1) {
								_horizontal = -1;
						}
					}
					if (hit.transform.gameObject.name == "RightLean") {
						leaned=true;
									_horizontal += .1f;
					
									if (_horizontal > 1) {
											_horizontal = 1;
									}
					}
					
					// Records the press state and start x for JoyStickFunction; it does not mark
					// leaned, so _horizontal is still reset below.
					if (hit.transform.gameObject.name == "LeanJoyStick") {
						if(_horizontal>1)
							_horizontal=1;
						onPress = true;
						initXpos = Input.mousePosition.x ;
					}
				}


			}
			if(!throttled)
				_vertical=0;
			if(!leaned)
				_horizontal=0;
		}
		else
		{
			_vertical=0;
			_horizontal=0;
			onPress=false;
		}
		
		{
			
			// A nonzero lean picks the pose by its sign. With no lean, the pose follows pitch in
			// localEulerAngles.z (0..360): 45–90 leans forward, 270–315 leans back, 10–45 or
			// 355–360 rides, otherwise normal. A pitch of -60° reads as 300 and leans back.
			if (_horizontal > 0)
			{
				CharController.obj.LeanForward ();

			}
			else if(_horizontal < 0)
			{
				CharController.obj.LeanBackWard ();
			}
			else{
				if (body.transform.localEulerAngles.z >45 && body.transform.localEulerAngles.z <90)
				{
					CharController.obj.LeanForward ();
				} 
				else if (body.transform.localEulerAngles.z >270 && body.transform.localEulerAngles.z <315)
				{
					CharController.obj.LeanBackWard ();
				} 
				else if (body.transform.localEulerAngles.z >10 && body.transform.localEulerAngles.z <45)
				{
					CharController.obj.RidePose ();
				}
				else if (body.transform.localEulerAngles.z <= 360 && body.transform.localEulerAngles.z >355)
				{
					CharController.obj.RidePose ();
				}
				else
				{
					CharController.obj.LeanNormal ();

				}
			}
		}
		// Throttle without lean presses the hips back and up. With no throttle the hips get a
		// light push and all three camera long views are switched off.
		if (_vertical > 0 && _horizontal == 0) {
			CharController.obj.RidePose ();
			hipsPushBack = 200; 
			Hipp.GetComponent<Rigidbody> ().AddForce ((-1 * hipsPushBack),400,0);
		} else if (_vertical == 0) {
			Hipp.GetComponent<Rigidbody> ().AddForce (10, 50, 0);
			runOnce = true;
			SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3= false;
		} else if (_vertical <= 0) {
			SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3= false;
		}
		if (body.velocity.x <= 2) {
			SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3= false;
		}
		
		// Each ray starts radius+0.01 below its wheel along the bike's down axis, outside the
		// wheel's circle, and probes the same distance further; a hit counts as that wheel
		// touching ground.
		this.rayHit_front = Physics2D.Raycast ((Vector2)(frontwheel.transform.position - transform.up * (this.wheelradius+0.01f)), -this.transform.up,wheelradius+0.01f);
		this.rayHit_back = Physics2D.Raycast ((Vector2)(backwheel.transform.position - transform.up * (wheelradius+0.01f)), -this.transform.up,wheelradius+0.01f);

		this.BikeDirection = frontwheel.position - backwheel.position;
		this.BikeDirection.Normalize ();
		
		// Lean right (+1) gives -80 and lean left (-1) gives +80. With no right lean and the rear
		// grounded, throttle pushes with movingforce.
		angvel = -_horizontal * 80;
		if (this.rayHit_back.collider != null && angvel >= 0) {
			this.ApplyTorqueBike (movingforce);
		}
	
		if (angvel != 0) {
			// Positive spin is applied directly. Negative spin is applied only with the front
			// wheel airborne or when nearly stopped (x speed ≤ 0.2); with the rear grounded the
			// push uses a fixed 1500 and the front wheel is torqued.
			if (angvel > 0) {
					body.angularVelocity = angvel;
			} else {
				if (rayHit_front.collider == null)
					body.angularVelocity = angvel;
			
				if (rayHit_back.collider != null) {
					ApplyTorqueBike (1500);

					if (body.velocity.x <= 0.2)
					{
						body.angularVelocity = angvel;
					}
					frontwheel.AddTorque (-500.0f *	this._vertical);
				} else if (rayHit_back.collider == null)
				{
					if (body.velocity.x <= 0.2)
					{
						body.angularVelocity = angvel;
					}
				}
			}
		}
		
		if (this.rayHit_back.collider == null) {
			// An airborne rear wheel is spun by the throttle.
			backwheel.AddTorque (-100.0f * this._vertical);
		}
		this.FSuspension.transform.position = this.frontwheel.transform.position;
		// Points the rear rod at the rear wheel; dir (-1, -1) gives atan2 = -135°.
		Vector3 dir = backwheel.transform.position - BWheelRod.transform.position;
		/*direction of the wheel*/
		Vector3 angle = BWheelRod.transform.eulerAngles;
		angle.z = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
		BWheelRod.transform.eulerAngles = angle;
		// Caps forward speed at 17.
		if(body.velocity.x >=17)
		{
			body.velocity= new Vector3(17,body.velocity.y,0);
		}
		
	}
	void removeForce ()
	{
		forceAdding = 0;
	}
	bool Isbooster;
	public void SetBoosterForce()
	{
		if(!Isbooster)
		{
			// Set at once, so a second booster before the rear wheel touches down starts no second
			// coroutine.
			Isbooster=true;
			StartCoroutine (AddBForce ());
		}
	}
	/// <summary>
	/// Pushes along the bike by throttle times force, only while x speed is within -15..18; e.g.
	/// throttle 0.5 with force 1500 gives 750.
	/// </summary>
	public void ApplyTorqueBike(int force)
	{
		if (body.velocity.x <= 18) {	
			if (body.velocity.x >= -15){
				body.AddForce (this._vertical * BikeDirection * force);
			}
		}

	}
	
	IEnumerator AddBForce ()
	{
		// WaitForSeconds resumes at most once per frame, so the 200 steps take at least 2 s. Each
		// step pushes only if the last FixedUpdate found the rear wheel grounded.
		for (int i = 0; i < 200; i++) {
		
			if (this.rayHit_back.collider != null) {
				this.body.AddForce (this.BikeDirection * BoostSpeed);
			}
			yield return new WaitForSeconds (.01f);
		}
		Isbooster=false;
	}

	public IEnumerator Addangularforce ()
	{
		// Time runs at normal speed, so the 100 pushes, 0.01 s apart, land over about a second.
		Time.timeScale = 1;
		for (int i = 0; i < 100; i++) {
			
			// Lift and forward push are added only when the rear wheel was last seen grounded.
			if (this.rayHit_back.collider != null) {
				this.body.AddForce ((Vector2)this.transform.up * (12000f));
				this.body.AddForce (this.BikeDirection * ((2000)));
				
			}
			yield return new WaitForSeconds (.01f);
		}
	}
	void JoyStickFunction()
	{
		// Drag distance times 0.5 is clamped to ±1, then scaled by 10 and clamped again; e.g. a 1
		// px drag gives offset 0.5 and _horizontal 5, which clamps to 1. When released, offset
		// halves each call.
		if(JoyStickTest.joystickActivated)
		{
			if (onPress) {
				xDeff = Input.mousePosition.x - initXpos;
				offset = xDeff *0.5f;
			}
			else{
				offset *= 0.5f;
			}
			offset = Mathf.Clamp (offset, -1, 1);
			_horizontal = offset * 10;
			
			if (_horizontal < -1) {
				_horizontal = -1;
			} else if (_horizontal > 1) {
				_horizontal = 1;
			}
			
			LeanJoyStick.transform.position = new Vector3 (offset + LeanJoyStick.transform.position.x, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z);
			objPos = LeanJoyStick.transform.position;
			// The knob's x is kept between maxRight (-7) and maxLeft (-5).
			objPos.x = Mathf.Clamp (LeanJoyStick.transform.position.x, maxRight, maxLeft);
			LeanJoyStick.transform.position = objPos;
			
			
			if (!onPress) {
				if (!(LeanJoyStick.transform.position.x >= maxRight) || !(LeanJoyStick.transform.position.x <= maxLeft)) {
					LeanJoyStick.transform.position = Vector3.Lerp (LeanJoyStick.transform.position, new Vector3 (-6, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10 * Time.deltaTime);
				}
			}
		}
		
	}

	float maxRight=-7;
	float maxLeft=-5;
	Vector3 objPos=Vector3.zero;
	bool runOnce = true;
	bool onPress;
	float initXpos;
	float xDeff;
	float offset;
	public UnityEngine.UI.Text Speed_txt;
	int hipsPushBack;
	float forceAdding = 200;


	public void AddExtraForce(int totalforce, float delay)
	{
		// The override lasts for delay seconds before ResetForce restores 1500. A second call
		// before that replaces the earlier pending reset.
		movingforce = totalforce;
		CancelInvoke("ResetForce");
		Invoke("ResetForce", delay);
	}

	void ResetForce()
	{
		movingforce = 1500;
	}

	#region SkinManage
	public SkinnedMeshRenderer anim_helmet;
	public SkinnedMeshRenderer ragdoll_helmet;
	public SkinnedMeshRenderer anim_jacket;
	public SkinnedMeshRenderer ragdoll_jacket;
	public SkinnedMeshRenderer anim_pant;
	public SkinnedMeshRenderer ragdoll_pant;
	public void SetHelmetTexture(Texture txtr)
	{
		// The animated rider and the ragdoll get the same texture, so the outfit stays the same
		// after the crash swap; Renderer.material gives each renderer its own material instance.
		anim_helmet.material.mainTexture=txtr;
		ragdoll_helmet.material.mainTexture=txtr;
	}
	public void SetCharJacketTexture(Texture txtr)
	{
		anim_jacket.material.mainTexture=txtr;
		ragdoll_jacket.material.mainTexture=txtr;
	}
	public void SetCharPantTexture(Texture txtr)
	{
		anim_pant.material.mainTexture=txtr;
		ragdoll_pant.material.mainTexture=txtr;
	}
	#endregion
}
