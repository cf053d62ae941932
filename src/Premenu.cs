/*
 * Plays the attached audio, keeps the screen awake and fades in the Title object. After four
 * seconds it loads the Menu scene unless runWithOutStop has been cleared.
 */
using UnityEngine;

public class Premenu : MonoBehaviour {
	public static bool runWithOutStop = true;
	void Start () 
	{
		GetComponent<AudioSource>().Play();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		iTween.FadeTo (GameObject.Find ("Title").gameObject, iTween.Hash ( "alpha", 1, "time",0.5, "delay", 1.5, "easetype", "easeInExpo"));
		Invoke("Menu",4f);
	}
	
	void Menu()
	{
		if (runWithOutStop == true) {
			Application.LoadLevel("Menu");
		}
	}
}
