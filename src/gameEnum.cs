/*
 * Holds public static strings that other code reads by class name. They are static fields, not
 * constants, so any script can reassign them at runtime and the new value is then seen everywhere.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {

	public static string Score="Score";
	public static string LevelsUnlocked="LevelsUnlocked";
	public static string Bikesunlocked="100000000asdf";
	public static string Jerseyunlocked="100000000aaaa";
	public static string Helmetsunlocked="100000000asasas";
	public static string Packsunlocked="100000000asasdasd";
	public static string Trouserunlocked="100000000asdasdfasdfa";
	public static string Earnedcash="Cash";

	public static string Booster="Booster";
	public static string Pro="Pro";
	public static string Super="Super";
	public static string Mega="Mega";
	public static string Likeus="Likeus";
	public static string Download="Download";
	public static string Share="Share";

	// Use this for initialization
	void Start () {
		
	}

}
