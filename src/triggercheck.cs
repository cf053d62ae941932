/*
 * Tracks what the bike's collider touches through static flags that stay readable from any script.
 * These are a timed trigger flag, a three-second long-view flag, ground contact and the last save
 * position. Tags and names choose each branch. Each timer stops the one already running before it
 * starts, so the newest timer decides when the flag ends. A Helpfinish trigger fades the screen,
 * moves the controls aside and loads LEVEL1 after one second.
 */
using UnityEngine;
using System.Collections;

public class triggercheck : MonoBehaviour {

	public static bool istriggered;
	public static bool islongview;
	public static bool isground;
	public static bool islevelcomplete;
	public static Vector3 savepos;
	// The running timers, stopped when a new one starts so a stale one cannot end its flag early.
	Coroutine triggerTimer, longcamTimer;
	// Use this for initialization
	  void Start () {
		// Statics keep their values across scene loads, so time scale and flags are reset here.
		Time.timeScale=1;
		istriggered=false;
		islongview=false;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Trigger")
		{
			if(triggerTimer!=null) StopCoroutine(triggerTimer);
			triggerTimer=StartCoroutine(waitactivetrigger(2f));
			istriggered=true;
		}
		if(col.gameObject.tag=="Longtrigger")
		{
			if(longcamTimer!=null) StopCoroutine(longcamTimer);
			longcamTimer=StartCoroutine(waitforlongcam());
			print("troggered ppmg");
		}
		if(col.gameObject.tag=="Finish" && !Motorcycle_Controller.crash)
		{
			// Only reached without a crash. It disables the body trigger's BoxCollider, and the
			// five-second timer replaces any running two-second one.
			GameObject.Find("body trigger").GetComponent<BoxCollider>().enabled=false;
			if(triggerTimer!=null) StopCoroutine(triggerTimer);
			triggerTimer=StartCoroutine(waitactivetrigger(5f));
		}
		if(col.gameObject.tag=="Savepoint1")
		{
			savepos=col.gameObject.transform.position;
		}
		if(col.gameObject.tag=="Helpfinish")
		{
			Invoke("Gotolevel1",1f);
			Leveltarget.isreset=true;
			iTween.FadeTo(GameObject.Find("Alpha"),iTween.Hash("alpha",1,"time",0.5,"delay",0.01,"easetype","easeInExpo"));
			GameObject.Find("Controls").transform.position=new Vector3(10,0,0);
		}
		if(col.gameObject.name=="Boost")
		{
			Leveltarget.isboost=true;
			iTween.MoveTo(GameObject.Find("Accelhelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5,"easeType","easeInExpo"));
		   iTween.MoveTo(GameObject.Find("Brakehelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5,"easeType","easeInExpo"));
		   iTween.MoveTo(GameObject.Find("Lefthelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5,"easeType","easeInExpo"));
		   iTween.MoveTo(GameObject.Find("Righthelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5,"easeType","easeInExpo"));		   
		}
		
	}
	IEnumerator waitactivetrigger(float sec)
	{
		// Time scale is set back to 1 when the timer starts (except in LEVEL_USERS) and again when
		// it ends.
		if(Application.loadedLevelName !="LEVEL_USERS")
		{
			Time.timeScale=1;
		}
		yield return new WaitForSeconds(sec);
		istriggered=false;
		Time.timeScale=1;
	}
	IEnumerator waitforlongcam()
	{
		islongview=true;
		yield return new WaitForSeconds(3f);
		islongview=false;
	}
	/// <summary>
	/// isground stays true while any Ground-tagged object is touched. It drops on leaving one of
	/// them, even if another is still in contact.
	/// </summary>
	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag=="Ground")
		{
			isground=true;	
		}
	}
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag=="Ground")
		{
			isground=false;	
		}
	}
	
	void Gotolevel1()
	{
		Application.LoadLevel("LEVEL1");
		CancelInvoke("Gotolevel1");
	}
}
