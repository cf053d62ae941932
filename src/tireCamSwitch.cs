/*
 * Reacts to triggers the bike touches and applies timed physics effects. OnTriggerEnter sets
 * static flags and counters. A booster starts a boost; dynamite starts a blast, marks a crash and
 * hides the forks; other triggers set the camera flag or record a save position. FixedUpdate and
 * Update apply forces while the boost or blast flag is set. Each of those steps starts a coroutine
 * that clears the flag a second later, but only if no newer boost or blast has bumped the counter
 * in the meantime.
 */
using UnityEngine;
using System.Collections;

public class tireCamSwitch : MonoBehaviour {

	private float boostValue;
	public static bool changeCamAngle;
	public static bool boosterEnable;
	public static bool bombblasted;
	private GameObject body;
	private GameObject frontFork;
	private GameObject rearfork;
	private GameObject frontWheel;
	private GameObject rearWheel;
	public ParticleEmitter firee;
	public ParticleSystem explosion1;
	private static GameObject explosionObject;
	public static Vector3 bikeposNew;
	public static bool savedPoint;
	/// <summary>
	/// Each counter works as a generation number: a timer started before a later hit sees a changed
	/// value and leaves the flag set.
	/// </summary>
	private static int boosts, blasts;
	void Start () {
		body = GameObject.Find("body");
	}
	
	void FixedUpdate()
	{
		// While the flag is set, a 1500 push along x is added every physics step; the coroutine
		// clears the flag about one second after the latest booster.
		if(boosterEnable)
		{
			// A new coroutine starts on every physics step while boosting, so many timers run at
			// once. Only those whose captured count still matches clear the flag.
			StartCoroutine("delayToBooster");
			print(boostValue+" valuee");
			body.GetComponent<Rigidbody>().AddForce(1500,0,0);
		
			if(body)
			{
			}
			if(firee)
			{
				firee.Emit();
				firee.transform.position = transform.position - new Vector3(0.3f,0,-0.2f);
			}
					
		}
	}
	void Update()
	{
		// For about a second after the latest blast, the body and both wheels are pushed back and
		// up each frame until the coroutine clears the flag.
		if(bombblasted)
		{
			StartCoroutine("bombblasted_a");
			frontWheel = GameObject.Find("front wheel");
			rearWheel = GameObject.Find("rear wheel");
			if(body && body.GetComponent<Rigidbody>())
			{
				// Body force is applied only when both the body and its Rigidbody exist. The
				// wheels are looked up by name on every frame.
				body.GetComponent<Rigidbody>().AddForce(-200,400,0);
			}
			frontWheel.GetComponent<Rigidbody>().AddForce(-30,50,0);
			rearWheel.GetComponent<Rigidbody>().AddForce(-10,10,0);
		}
	}
	IEnumerator bombblasted_a()
	{
		// For example, a blast sets blasts to 3, and timers that captured 3 clear the flag after a
		// second. If another blast makes it 4 first, those timers do nothing.
		int blast = blasts;
		yield return new WaitForSeconds(1.0f);
		if(blast == blasts)
			bombblasted = false;
	}
	
	IEnumerator delayToBooster()
	{
		int boost = boosts;
		yield return new WaitForSeconds(1.0f);
		if(boost == boosts)
			boosterEnable = false;
	}
	
	void OnTriggerEnter(Collider cols)
	{
		GameObject frontFork1 = GameObject.Find ("polySurface1");
		if(cols.gameObject.name == "camTrigger")
		{
			changeCamAngle = true;
		}
		if(cols.gameObject.name == "Booster")
		{
			boosterEnable = true;
			boosts++;
			print("boosterEnable"+boosterEnable);
			boostValue =  cols.transform.eulerAngles.z;
		}
		if(cols.gameObject.name == "Dynamite")
		{
			if(explosionObject)
				explosionObject.transform.position = cols.gameObject.transform.position;
			Motorcycle_Controller.crash = true;
			bombblasted = true;
			blasts++;
			print(transform.parent.tag + ":: BombTag");
			if(explosionObject && !explosionObject.GetComponent<ParticleSystem>().isPlaying)
			{
				explosionObject.GetComponent<ParticleSystem>().Play();
			}
			frontFork = GameObject.Find("front fork");
			rearfork = GameObject.Find("rear fork");
			if(frontFork1 && frontFork && rearfork)
			{
				frontFork.SetActive(false);
				rearfork.SetActive(false);
			}
		}
		if(cols.gameObject.name=="savePoint")
		{
			savedPoint =true;
			bikeposNew =cols.gameObject.transform.position;
		}
	}
}
