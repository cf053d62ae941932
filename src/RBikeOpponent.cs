/*
 * Drives an opponent motorbike made of a 2D rigidbody chassis and two wheel rigidbodies, and keeps
 * a rider character and 3D suspension pieces in step with it. Steering and throttle arrive through
 * PassJoyStickValues into _horizontal and _vertical. FixedUpdate reads them on every physics step
 * to pick a rider pose, push the hips, test each wheel for ground with a short raycast, and apply
 * drive force, wheel torque or a set angular velocity. ApplyTorqueBike and the two force
 * coroutines push along BikeDirection and check the back-wheel ray, both of which FixedUpdate
 * refreshes. ConvertBodyTo3D ends a run by freezing the 2D bike and scheduling a level-fail
 * notice.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RBikeOpponent : MonoBehaviour
{
private Rigidbody2D body;
public Rigidbody2D frontwheel;
public Rigidbody2D backwheel;
public Rigidbody2D charbody;
public WheelJoint2D backwheeljoint;
public WheelJoint2D frontwheeljoint;
public GameObject FSuspension;
public GameObject BWheelRod;
public Transform COM;
public GameObject AnChar;
public GameObject PhChar;
public GameObject bike3d_col;
private GameObject fullset;

/// <summary>
/// Read once in Start from the front wheel's CircleCollider2D and used for both wheels' ground
/// rays, so both wheels are treated as the same size.
/// </summary>
private float wheelradius;

/// <summary>
/// Start sets this to 0, and nothing else in this class changes it.
/// </summary>
public int holded;

public bool IsMobile;

public GameObject LeanJoyStick;

private RaycastHit2D rayHit_front,rayHit_back ;


public GameObject Hipp,rightLeg,leftleg,righthand,lefthand;
public GameObject BikeParent;

bool isRegenerating;
/// <summary>
/// Drive force that FixedUpdate passes to ApplyTorqueBike when the back wheel is grounded;
/// AddExtraForce raises it for a while and ResetForce puts it back to 1500.
/// </summary>
int movingforce=1500;
/// <summary>
/// Static, so all instances share it; each Awake overwrites it with that object's own starting
/// position.
/// </summary>
public static Vector3 PositionUpdated;

public Renderer oppPic;
/// <summary>
/// Bounds for the lean stick's x in JoyStickFunction: -7 is passed to Mathf.Clamp as the minimum
/// and -5 as the maximum, and -6 is the rest point between them.
/// </summary>
float maxRight=-7 ,maxLeft=-5 ;
Vector3 objPos = Vector3.zero;
private bool onPress;
private float initXpos=0;
private float xDeff;
private float offset;

public Text Speed_txt;
private bool runOnce = true;

public SkinnedMeshRenderer anim_helmet;
public SkinnedMeshRenderer ragdoll_helmet;
public SkinnedMeshRenderer anim_jacket;
public SkinnedMeshRenderer ragdoll_jacket;
public SkinnedMeshRenderer anim_pant;
public SkinnedMeshRenderer ragdoll_pant;

#region Singleton

    static RBikeOpponent _instance;
    public static RBikeOpponent Instance
    {
        get
        {
             // Looked up on first access and then cached; once the object is destroyed, Unity's
             // null check makes the next access search again.
             if (_instance == null)
            {
                _instance = FindObjectOfType<RBikeOpponent>();
            }

            return _instance;
        }
    }
    #endregion


// Awake is called when the script instance is being loaded.
	void Awake()
    {
        // Records the position before Start can move the parent to a save point.
        PositionUpdated = transform.position;

        oppPic.gameObject.SetActive(false);
    }


void Start()
{
            LeanJoyStick = GameObject.Find("LeanJoyStick");
            // The opponent poses its own rider, not the player's (CharController.obj).
            rider = AnChar.GetComponent<CharController>();
			body = GetComponent<Rigidbody2D>();
			// centerOfMass is in the body's local space, so the COM marker's local offset is used
			// directly.
			body.centerOfMass = new Vector2(COM.localPosition.x, COM.localPosition.y);

			// Switching PhChar off and straight back on makes Unity run its components' disable
			// and enable callbacks once.
			PhChar.SetActive(false);
			PhChar.SetActive(true);
			wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
			holded = 0;

		
	// Vector3.one stands for "no save point"; any other value moves the whole bike's parent there.
	if(GameController.savepoint != Vector3.one)
    {
        transform.parent.position = GameController.savepoint ;
    }

    IsMobile = true;

if(SoundManager.obj)
{
    SoundManager.obj.stopBikeSound();
    SoundManager.obj.playBikeSound(1, 0, true);
}

}


/// <summary>
/// The flag blocks a second respawn while one is pending, so repeat calls during the one-second
/// wait are ignored.
/// </summary>
public void Regenerate(Vector3 SafePoint)
{
    if (isRegenerating)
            return;
    
    isRegenerating = true;
    StartCoroutine(Regenerate(SafePoint, 1.0f));
}

public IEnumerator Regenerate(Vector3 SafePoint, float waitTime)
{

yield return new WaitForSeconds(waitTime);

// The respawn point is 2 units above the safe point; for example, (40, 3, 0) places the bike at
// (40, 5, 0).
SafePoint += new Vector3(0, 2, 0);



transform.position = SafePoint;

// Clears any tilt so the bike lands upright; this code leaves velocities as they were.
transform.rotation = Quaternion.Euler(Vector3.zero);

isRegenerating = false;
}



private void RemoveJoints(){
// Throws the ragdoll hips with three times the bike's horizontal speed and the same vertical
// speed, before the limb joints are switched off.
PhChar.transform.FindChild("Hips001").GetComponent<Rigidbody>().velocity = new Vector3(body.velocity.x*3, body.velocity.y, 0);
rightLeg.GetComponent<HingeJoint>().gameObject.SetActive(false);
leftleg.GetComponent<HingeJoint>().gameObject.SetActive(false);

righthand.GetComponent<HingeJoint>().gameObject.SetActive(false);
lefthand.GetComponent<HingeJoint>().gameObject.SetActive(false);

} 

public void ClearBikeSet()
{
Destroy(fullset);
Destroy(bike3d_col);
Destroy(PhChar);
Destroy(AnChar);
}

public void ConvertBodyTo3D()
{

    // In multiplayer a crash leaves the bike's physics untouched and reports no failure from here.
    if(Menu_BikeMaster.IsMultiPlayer)
    {
        return;
    }

    // Stops the 2D chassis and pins both wheels, then releases the 3D collider's rigidbody so the
    // crash continues in 3D.
    this.GetComponent<Rigidbody2D>().isKinematic = true;
    this.GetComponent<Rigidbody2D>().velocity = new Vector2(0 , 0);

    bike3d_col.GetComponent<Rigidbody>().isKinematic = false;
    backwheel.isKinematic = frontwheel.isKinematic = true;

    // Normal levels wait 2 s before the fail notice; the level editor and user levels wait 0.5 s.
    if(UnityEngine.Application.loadedLevelName!="LevelEditor" && UnityEngine.Application.loadedLevelName!="LEVEL_USERS")
    {
	    Debug.Log("notify lfail to GameCOntroller");
        Invoke("NotifyLevelFail",2.0f);
    }
    else
    {
        Invoke("NotifyLevelFail",0.5f);
    }

    if(SoundManager.obj && !GameController.isLevelCompleted)
    {
        SoundManager.obj.PlaySource2Clip(1, 0);
    }

}

void NotifyLevelFail()
{
    Debug.Log("Notifying level fail.. in Rbike "+UnityEngine.Application.loadedLevelName);
    // Sends the notice to GameController for normal levels, or to LevelEditorController for the
    // editor and user levels, using the same level-name test as ConvertBodyTo3D.
    if(UnityEngine.Application.loadedLevelName!="LevelEditor" && UnityEngine.Application.loadedLevelName!="LEVEL_USERS")
    {
        GameController.NotifyLevelFail();
    }
    else
    {
        LevelEditorController.NotifyLevelFail();
    }
}

	/// <summary>
	/// Stores both values without clamping; the next FixedUpdate acts on them.
	/// </summary>
	public void PassJoyStickValues(float _horiz , float _vert)
	{
		_horizontal = _horiz;
		_vertical = _vert;
	}
void Update()
{
}

public float _horizontal;
public float _vertical;
CharController rider;
/// <summary>
/// Unit vector from the back wheel to the front wheel, refreshed each FixedUpdate; it is the push
/// direction for ApplyTorqueBike and both force coroutines.
/// </summary>
Vector2 BikeDirection;
RaycastHit hit;
/// <summary>
/// -80 times _horizontal: full forward lean (1) gives -80 degrees per second, and full backward
/// lean (-1) gives 80.
/// </summary>
float angvel;

void FixedUpdate()
	{

	// Lean input chooses the pose; without lean input, the chassis angle chooses it.
	if(_horizontal > 0)
	{
        rider.LeanForward();
	}
	else if(_horizontal < 0)
	{
        rider.LeanBackWard();
	}
	else {
		// localEulerAngles.z lies in 0–360. Angles in 45–90 give forward lean, 270–315 give
		// backward lean, and 10–45 and 355–360 give the riding pose. Every other angle, including
		// exactly 10, 45, 90 and 355, gives the neutral pose.
		if (((transform.localEulerAngles.z)>45)&&((transform.localEulerAngles.z)<90)) {
			rider.LeanForward ();
		} else if (((transform.localEulerAngles.z)>270)&&((transform.localEulerAngles.z)<315)) {
			rider.LeanBackWard ();
		}
		else if (((transform.localEulerAngles.z)>10)&&((transform.localEulerAngles.z)<45)) {
			rider.RidePose ();
		}
		else if (((transform.localEulerAngles.z)<=360)&&((transform.localEulerAngles.z)>355)) {
			rider.RidePose ();
		}
		else {
			rider.LeanNormal ();
		}
	}

	// Throttle with no lean pushes the hips by (-200, 400, 0) on every step.
	if(_vertical > 0 && _horizontal == 0){
        rider.RidePose();
        hipsPushBack=200;
        Hipp.GetComponent<Rigidbody>().AddForce(-1*hipsPushBack , 400 , 0);

	} else if(_vertical == 0){

		Hipp.GetComponent<Rigidbody>().AddForce(10 , 50 , 0);
        runOnce = true;

        SmoothFollowCs.mee.Islongview3 = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview = false;

	} else if (_vertical <= 0) {
        SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
    }
   
    // Below 2 units/s of forward speed, the long camera views are switched off whatever the input.
    if(body.velocity.x <= 2)
    {
        SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
    }

    // Each ray starts just past the tyre's edge along the chassis' down direction and reaches one
    // more radius plus 0.01. A hit means that wheel is treated as touching ground.
    Vector2 frontwheelpos = (Vector2)frontwheel.transform.position - (Vector2)transform.up * (wheelradius + 0.01f);
    Vector2 backwheelpos = (Vector2)backwheel.transform.position - (Vector2)transform.up * (wheelradius + 0.01f);
    rayHit_front = Physics2D.Raycast(frontwheelpos, -transform.up, wheelradius + 0.01f);
    rayHit_back = Physics2D.Raycast(backwheelpos, -transform.up, wheelradius + 0.01f);

    BikeDirection = frontwheel.position - backwheel.position;
    BikeDirection.Normalize();

    angvel = -_horizontal * 80;
    // angvel >= 0 means no forward lean, so the grounded drive uses movingforce only while leaning
    // back or not leaning.
    if(rayHit_back.collider != null && angvel>=0)
    {
        ApplyTorqueBike(movingforce);
    }

	if(angvel != 0)
	{

        // Backward lean always sets the spin outright.
        if(angvel>0)
        {
            body.angularVelocity = angvel;
        }else
        {
            // Forward lean sets the spin freely only while the front wheel is off the ground. With
            // the back wheel down, forward lean also pushes with a fixed 1500, not movingforce,
            // and spins the front wheel by -500 per unit of throttle. At forward speeds of 0.2 or
            // less, the spin is set whether or not the back wheel is grounded.
            if (rayHit_front.collider == null)
            {
                body.angularVelocity = angvel;
            }



            if (rayHit_back.collider != null)
            {
    
                ApplyTorqueBike(1500);
                if(body.velocity.x <= 0.2)
                    {
                        body.angularVelocity = angvel;
                    }

                frontwheel.AddTorque(-500f * _vertical);
            }
            else if (rayHit_back.collider == null)
            {
                if(body.velocity.x <= 0.2)
                    {
                        body.angularVelocity = angvel;
                    }
            }

        }

	}

if(rayHit_back.collider == null){
    // An airborne back wheel still turns with throttle, at -100 per unit of _vertical.
    backwheel.AddTorque(-100f*_vertical);
}

        // The front suspension follows the front wheel. The rear rod turns to point at the back
        // wheel, with Atan2's radians converted to degrees for the z angle.
        FSuspension.transform.position = frontwheel.transform.position;
		Vector3 lookPos = backwheel.transform.position - BWheelRod.transform.position;
		Vector3 eulare = BWheelRod.transform.eulerAngles;
		eulare.z = Mathf.Atan2 (lookPos.y, lookPos.x) * Mathf.Rad2Deg;
		BWheelRod.transform.eulerAngles = eulare;

        if(Speed_txt!=null){
            Speed_txt.text = "Speed : "+body.velocity.x+" : " +_horizontal;
        }

        // Forward speed is capped at 17; this code leaves backward speed uncapped.
        if(body.velocity.x >= 17)
        {
            body.velocity = new Vector3(17,body.velocity.y, 0);
        }
    }

void removeForce()
{
    forceAdding = 0;
}

public void SetBoosterForce()
{
    // Isbooster blocks overlapping boosts and clears when AddBForce finishes.
    if(!Isbooster)
    {
    Isbooster = true;
    StartCoroutine(AddBForce());
    }

}

/// <summary>
/// Pushes along the bike's axis, scaled by throttle, only while forward speed is between -15 and
/// 18. For example, _vertical 1 with force 1500 adds 1500 toward the front wheel, and negative
/// throttle pushes backward.
/// </summary>
public void ApplyTorqueBike(int force)
{
    if(body.velocity.x <= 18){

        if(body.velocity.x >= -15 )
        {
        body.AddForce(_vertical * BikeDirection * force);
        }
    }
}


private float forceAdding = 200;

private int hipsPushBack=0;
private bool Isbooster;
public float BoostSpeed=1500f;

    /// <summary>
    /// 200 steps with a 0.01 s wait each, pushing BoostSpeed along the bike only on steps where the
    /// back wheel is grounded; each wait lasts at least one frame.
    /// </summary>
    IEnumerator AddBForce()
    {
        for (int i = 0; i < 200; i++)
        {

            if (rayHit_back.collider != null)
            {
                body.AddForce(BikeDirection * BoostSpeed);
            }

            yield return new WaitForSeconds(0.01f);
        }

        Isbooster = false;
    }


    public IEnumerator Addangularforce()
    {
        // Time runs at normal speed, so the 100 pushes, 0.01 s apart, land over about a second.
        Time.timeScale = 1;

        for (int i = 0; i < 100; i++)
        {
            if (rayHit_back.collider != null)
            {
                // On each grounded step, adds 12000 along the chassis' up and 2000 along the bike,
                // giving a lift with a forward push.
                body.AddForce(transform.up * 12000);
                body.AddForce(BikeDirection * 2000);
            }
                

            yield return new WaitForSeconds(0.01f);
        }

 
    }


    void JoyStickFunction()
    {
        if(JoyStickTest.joystickActivated)
        {
            // While pressed, offset is half the pointer's x distance from initXpos; after release
            // it halves on each call and decays toward zero.
            if (onPress)
            {
                xDeff = Input.mousePosition.x - initXpos;

                offset = xDeff * 0.5f;
            }
            else
            {
                offset *= 0.5f;
            }

            offset = Mathf.Clamp(offset, -1, 1);

            // The offset, already clamped to ±1, is multiplied by 10 and clamped again, so any
            // offset beyond ±0.1 gives full lean; for example, 0.05 gives 0.5.
            _horizontal = offset * 10;

            if(_horizontal < -1)
            {
                _horizontal = -1;
            }
            else if(_horizontal > 1)
            {
                _horizontal = 1;
            }


            // Moves the stick by offset, then clamps its x into the -7 to -5 range.
            LeanJoyStick.transform.position = new Vector3(offset + LeanJoyStick.transform.position.x, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z);

            objPos = LeanJoyStick.transform.position;
            objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);
            LeanJoyStick.transform.position = objPos;
            if (!onPress)
            {
                // Every clamped x passes this test, so after release the stick always eases toward
                // x = -6.
                if (LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft)
                {
                    LeanJoyStick.transform.position = Vector3.Lerp(LeanJoyStick.transform.position, new Vector3(-6.0f, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10* Time.deltaTime);
                }
            }
            
        }      
    }

/// <summary>
/// Raises the drive force for delay seconds, then resets to 1500; a new call before then replaces
/// the earlier timer.
/// </summary>
public void AddExtraForce( int totalforce , float delay)
{
    movingforce = totalforce;
    CancelInvoke("ResetForce");
    Invoke("ResetForce" ,delay);
}

void ResetForce()
{
    movingforce =1500;
}



/// <summary>
/// The same texture goes on the animated and ragdoll meshes. Reading .material gives each renderer
/// its own material instance.
/// </summary>
public void SetHelmetTexture(Texture txtr)
{
	anim_helmet.material.mainTexture = txtr;
	ragdoll_helmet.material.mainTexture = txtr;
}

public void SetCharJacketTexture(Texture txtr)
{
	anim_jacket.material.mainTexture = txtr;
	ragdoll_jacket.material.mainTexture = txtr;
}

public void SetCharPantTexture(Texture txtr)
{
	anim_pant.material.mainTexture = txtr;
	ragdoll_pant.material.mainTexture = txtr;
}
}
