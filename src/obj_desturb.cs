/*
 * Breaks a piece loose on impact. Collisions are ignored for six seconds after start. The first
 * one after that may push the body with forces taken from forcess, then schedules this object's
 * destruction: after 8 s under a circlefall parent and 0.5 s otherwise. Under a circlefall parent
 * the object's own Rigidbody2D is used, otherwise its parent's.
 */
using UnityEngine;

public class obj_desturb : MonoBehaviour {
private Rigidbody2D myrigd;
private int[] forcess = new int[]{-500,500,300,-300,-600,-700};
bool candestroy = true;

public bool MoveIndirection=true;

public static bool playingSound=false;
	// Use this for initialization
	void Start () {
		candestroy=false;
		playingSound = false;
		
		if(transform.parent.name.Contains("circlefall")){
			myrigd=gameObject.GetComponent<Rigidbody2D>();
		}else{
			myrigd=transform.parent.gameObject.GetComponent<Rigidbody2D>();} 

		Invoke("makeenable",6.0f);
		
	}
	
	void makeenable(){
		candestroy = true;	
	}
	
	void playnextsnd(){playingSound = false;}
	
	void OnCollisionEnter2D(Collision2D col){
		if(candestroy && gameObject){
			
			if(!MoveIndirection){
				// The int overload excludes its upper bound, so x is 1 to 4 and y is 1 or 2; for
				// example x=4, y=2 gives (-600, 300), or (-900, 600) under a circlefall parent.
				int x=Random.Range(1,5);
				int y=Random.Range(1,3);
				if(transform.parent.name.Contains("circlefall")){myrigd.AddForce(new Vector2(forcess[x]*1.5f,forcess[y]*2));
				}else{myrigd.AddForce(new Vector2(forcess[x],forcess[y]));}
			}
			
			if(transform.parent.name.Contains("circlefall")){Destroy(gameObject,8f);
			}else{Destroy(gameObject,0.5f);}
			// Clearing the flag limits each object to one push and one destroy call.
			candestroy = false;	
		}
	
	}
}
