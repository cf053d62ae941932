/*
 * Turns a contact with level geometry or a water trigger into a crash for RBike.obj, ignoring
 * anything tagged or named as an opponent. A crash switches the rider to physics and the bike to
 * 3D, points the camera at the rider's head, and runs a short slow-motion. Afterwards it restores
 * normal time and, 2 s later, sets holded to 2. While holded is 1, overlapping triggers with a
 * CollisionConverter grandparent are switched to 3D.
 */
using UnityEngine;
public class RCollisionTester : MonoBehaviour 
{

private GameObject mes;
private bool collided;
	void Start () 
	{
	collided=false;

	}


	/// <summary>
	/// Only the first qualifying hit crashes the rider (in multiplayer each one respawns the bike);
	/// contacts with opponents are ignored.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
			if(collided)
			{
				return;				
			}

			if(col.transform.tag == "Opponent" || transform.tag == "Opponent")
			{
				return;				
			}

            RBike.obj.ConvertAnimToPhyChar();
			RBike.obj.ConvertBodyTo3D();

            if(Menu_BikeMaster.IsMultiPlayer)
            {
                return;
            }
            collided=true;

			// The hit object's grandparent is switched to 3D as well when it has a
			// CollisionConverter.
			if (col.transform.parent != null && col.transform.parent.parent) {
				if (col.transform.parent.parent.GetComponent<CollisionConverter> () != null) {
					col.transform.parent.parent.GetComponent<CollisionConverter>().ConvertCollisionTo3D();
				}
			}
            SmoothFollowCs.mee.player = SmoothFollowCs.mee.playerhead;
	     makeslow();
	}

	void makefast(){
        Debug.Log("normal");
		Time.timeScale = 1;
		Invoke("camoff" ,2);
        
	}
	void camoff()
	{
		RBike.obj.holded=2;
	}
		void makeslow()
	{
		// Invoke delays run on scaled time, so at 0.3 the 0.2 s wait lasts about 0.67 real
		// seconds.
		Time.timeScale = 0.3f;
		Invoke("makefast" , 0.2f);
	}

    void OnTriggerEnter2D(Collider2D col)
    {      
        if (col.transform.tag == "Opponent" || transform.tag == "Opponent" || col.transform.name == "OpponentBike" || col.gameObject.layer  == 22 /* OPP_BIKE_LAYER */ )
        {
            return;
        }

        // Water triggers crash the rider without setting collided, so this can repeat.
        if (col.transform.name == "waterTrigger" || col.transform.name.Contains("waterTrigger"))
        {
            RBike.obj.ConvertAnimToPhyChar();
            RBike.obj.ConvertBodyTo3D();
        }
    }
    void OnTriggerStay2D(Collider2D col)
    {

        // Runs on each physics step of the overlap, so the conversion is called again as long as
        // it lasts.
        if (RBike.obj.holded == 1)
        {
            if (col.transform.parent == null)
            {
                return;
            }


            if (col.transform.parent.parent == null)
            {
                return;
            }
            if (col.transform.parent.parent.GetComponent<CollisionConverter>() == null)
            {
                return;
            }

                if (col.transform.parent.parent.GetComponent<CollisionConverter>())

                {
                    col.transform.parent.parent.GetComponent<CollisionConverter>().ConvertCollisionTo3D();
            }
        }
    }
    void Update()
    {
     }
}
