/*
 * Hides its own renderer, then reacts when a collider named coll_front_wheel enters, choosing the
 * action by this object's tag or name. The Longview, Longview2 and Longview3 tags each set only
 * their matching flag on SmoothFollowCs.mee, Normalview clears all three, and Booster calls
 * RBike.obj.SetBoosterForce.
 */
using UnityEngine;

public class Checkcamtrigger : MonoBehaviour {



	private string orginalName;
	// Use this for initialization
	void Start () {
		if (GetComponent<Renderer>()) {
			GetComponent<Renderer>().enabled=false;
		}

	}

	void OnTriggerEnter2D(	Collider2D coll){
		if(coll.name=="coll_front_wheel" && transform.tag=="Longview"){
			if(SmoothFollowCs.mee){
				SmoothFollowCs.mee.Islongview=true;
				SmoothFollowCs.mee.Islongview2=false;
				SmoothFollowCs.mee.Islongview3=false;
			}
		}
        if (coll.name == "coll_front_wheel" && transform.tag == "Longview2")
        {
            if (SmoothFollowCs.mee)
            {
                SmoothFollowCs.mee.Islongview = false;
                SmoothFollowCs.mee.Islongview2 = true;
                SmoothFollowCs.mee.Islongview3 = false;
            }
        }
        if (coll.name == "coll_front_wheel" && transform.tag == "Longview3")
        {
            if (SmoothFollowCs.mee)
            {
                SmoothFollowCs.mee.Islongview = false;
                SmoothFollowCs.mee.Islongview2 = false;
                SmoothFollowCs.mee.Islongview3 = true;
            }
        }
        if (coll.name == "coll_front_wheel" && transform.tag == "Normalview")
        {
            if (SmoothFollowCs.mee)
            {
                SmoothFollowCs.mee.Islongview2 = false;
                SmoothFollowCs.mee.Islongview3 = false;
                SmoothFollowCs.mee.Islongview = false;
            }
        }
		if(coll.name=="coll_front_wheel" && transform.tag=="Booster"){
			if(RBike.obj){
				RBike.obj.SetBoosterForce();
			}
		}

		// The name-based case is checked after the tags: if this object's name starts with
		// Fire_trigger, it plays the particle system on the object with the same name plus a, and
		// then plays sound clip 8.
		if(coll.name=="coll_front_wheel" && coll.gameObject.name.Length>=4){
			orginalName = gameObject.name;
			if(gameObject.name.Substring(0,4)=="Fire"){
				// The length arithmetic reduces to Substring(0,12). For Fire_trigger3 it yields
				// Fire_trigger, and GameObject.Find then looks for Fire_trigger3a.
				if(gameObject.name.Substring(0,orginalName.Length-(orginalName.Length-12))=="Fire_trigger"){
					GameObject.Find(orginalName+"a").GetComponent<ParticleSystem>().Play();
                    if (SoundManager.obj)
                    {
                        SoundManager.obj.PlaySource2Clip(8);
                    }
				}
				
			}
            

		}



	}
}
