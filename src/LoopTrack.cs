/*
 * Scrolls a row of track pieces left and wraps each one that passes x -400.292 back to 882.4983,
 * so a fixed set of pieces forms an endless track.
 */
using UnityEngine;

public class LoopTrack : MonoBehaviour {

	public Transform[] Objects;
	public int Limit;
	private float[] Startpos=new float[6];
	private float[] Posz=new float[6];
	// Use this for initialization
	void Start () 
	{
	 for(int i=0;i<Objects.Length;i++)
	 {
	 }
	}
	void Changepos()
	{

	}
	// Update is called once per frame
	void Update () 
	{
		// Each pass checks all eight pieces by fixed index, so Objects needs at least eight
		// entries. Only Objects[i] is then moved.
		for(int i=0;i<Objects.Length;i++)
		{
			if(Objects[0].transform.position.x <= -400.292f)
		{
			Objects[0].transform.localPosition=new Vector3(882.4983f,Objects[0].transform.position.y,Objects[0].transform.position.z);
		}
			
			if(Objects[1].transform.position.x <= -400.292f)
			{
				Objects[1].transform.localPosition=new Vector3(882.4983f,Objects[1].transform.position.y,Objects[1].transform.position.z);
			}
			
			if(Objects[2].transform.position.x <= -400.292f)
			{
				Objects[2].transform.localPosition=new Vector3(882.4983f,Objects[2].transform.position.y,Objects[2].transform.position.z);
            }

			if(Objects[3].transform.position.x <= -400.292f)
			{
				Objects[3].transform.localPosition=new Vector3(882.4983f,Objects[3].transform.position.y,Objects[3].transform.position.z);
			}
			
			if(Objects[4].transform.position.x <= -400.292f)
			{
				Objects[4].transform.localPosition=new Vector3(882.4983f,Objects[4].transform.position.y,Objects[4].transform.position.z);
			}
			
			if(Objects[5].transform.position.x <= -400.292f)
			{
				Objects[5].transform.localPosition=new Vector3(882.4983f,Objects[5].transform.position.y,Objects[5].transform.position.z);
			}
			if(Objects[6].transform.position.x <= -400.292f)
			{
				Objects[6].transform.localPosition=new Vector3(882.4983f,Objects[6].transform.position.y,Objects[6].transform.position.z);
			}
			
			if(Objects[7].transform.position.x <= -400.292f)
			{
				Objects[7].transform.localPosition=new Vector3(882.4983f,Objects[7].transform.position.y,Objects[7].transform.position.z);
			}
		// Moves 0.5 units along local negative x; at that rate a piece takes about 2566 frames to
		// cover the 1282.79 units from 882.4983 to -400.292.
		Objects[i].transform.Translate(-0.5f,0,0);
		}
	}
}
