/*
 * Runs the level-failed panel. Each time the panel is enabled, time returns to normal speed and
 * the first set of objects slides in from the left. The second set scales up from zero, one after
 * another, and a random fail message is picked. The buttons close the panel, replay the current
 * scene, or go home and reset the fail count.
 */
using UnityEngine;

public class LevelFail_BikeMaster : MonoBehaviour {
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public UnityEngine.UI.Text textToShow;
	/// <summary>
	/// MoveFrom starts each object this many units to the left of where it sits and moves it back.
	/// </summary>
	float moveValue = 100;
	string[] failText = new string[4]{"Try  again now!","You Failed!","Track Crash!","Bike Busted!"};

	void OnEnable ()
	{
		Time.timeScale = 1;
		foreach(GameObject g in objectsType1)
		{
			iTween.MoveFrom(g,iTween.Hash("x",(g.transform.position.x-moveValue),"time",0.5f,"delay",0f));
		}
		// Scaling starts after the slide. For example, the delays are 0.5, 0.7 and 0.9 seconds for
		// three objects.
		float delay = 0.5f;
		foreach(GameObject g in objectsType2)
		{
			iTween.ScaleFrom(g,iTween.Hash("Scale",Vector3.zero,"time",1f,"delay",delay));
			delay +=0.2f;
		}

		// The upper bound is exclusive, so the index is 0 to 3.
		textToShow.text = failText[Random.Range(0,failText.Length)];
	}
	
	public void Close()
	{		
		this.gameObject.SetActive(false);
		Time.timeScale = 1;
	}
	
	public void Open()
	{		
		this.gameObject.SetActive(true);
	}
	
	public void Replay()
	{		
		Close();		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void GoHome()
	{
		loading.LoadTheLevel("2StuntmasterMenu");
		// Resets the fail count shared through GameController when leaving for the menu.
		GameController.totalFails=0;
	}
}
