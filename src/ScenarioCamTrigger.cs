/*
 * Keeps two scenery blocks leapfrogging along x as the main camera moves. Each frame it measures
 * how far scenario1Trigger lies ahead of the camera, then places one block 91 units before or
 * after the other. Start records both starting positions for ResetScenarios and publishes the
 * instance as me.
 */
using UnityEngine;

public class ScenarioCamTrigger : MonoBehaviour {
	public GameObject scenario1, scenario2;
	public GameObject scenario1Trigger, scenario2Trigger;
	public static ScenarioCamTrigger me;
	public Vector3 scen1StartPos, scen2StartPos;
	private float defference1,defference2;
	void Start () 
	{
		me = this;
		scen1StartPos = scenario1.transform.position;
		scen2StartPos = scenario2.transform.position;
		print("scen1StartPos"+scen1StartPos);
		print("scen2StartPos"+scen2StartPos);
	}
	
	void Update () 
	{
		defference1 =  scenario1Trigger.transform.position.x - Camera.main.transform.position.x;
		defference2 =  scenario2Trigger.transform.position.x - Camera.main.transform.position.x;

		// Example: with the trigger 35 units ahead of the camera, scenario2 is placed 91 units
		// behind scenario1. Above 100, scenario1 is then placed 91 units behind scenario2.
		if (defference1 > 30) 
		{
			scenario2.transform.position = new Vector3( scenario1.transform.position.x  - 91, scenario2.transform.position.y, scenario2.transform.position.z);
		}
		
		if (defference1 > 100)
		{
			scenario1.transform.position = new Vector3(scenario2.transform.position.x  - 91, scenario2.transform.position.y, scenario2.transform.position.z);
		}

		if (defference1 <20) 
		{
			scenario2.transform.position = new Vector3( scenario1.transform.position.x  +91, scenario2.transform.position.y, scenario2.transform.position.z);
		}
		
		if (defference1 < -60)
		{
			scenario1.transform.position = new Vector3(scenario2.transform.position.x  +91, scenario2.transform.position.y, scenario2.transform.position.z);
		}
	}

	public void ResetScenarios()
	{
		scenario1.transform.position = scen1StartPos;
		scenario2.transform.position = scen2StartPos;
	}

}
