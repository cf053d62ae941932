/*
 * On the first 2D collision, slides objectToMove by xPos along x over 0.3 s, but only if this
 * object is tagged moveObj; otherwise colOnce stays true and nothing moves.
 */
using UnityEngine;

public class steps : MonoBehaviour {

	 public GameObject objectToMove;
     
	private Transform obj;
	public float xPos;
	
	private bool colOnce = true;

     void Start()
     {
         // The transform is cached at start, so objectToMove has to be assigned before Start runs.
         obj = objectToMove.transform;
     }
     
	void OnCollisionEnter2D()
	{

		if(colOnce == true)
		{
			if(gameObject.tag == "moveObj")
			{
				iTween.MoveTo(obj.gameObject, iTween.Hash("x", obj.position.x + xPos, "time", 0.3, "delay", 0, "easetype", "easeInQuad"));
				print ("move once");
				colOnce = false;
			}
		}
	}

}
