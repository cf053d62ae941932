using UnityEngine;

/// <summary>
/// State of the editor tutorial: the step reached, the piece each step asks for, and the popup and
/// arrow that show the step.
/// </summary>
public class TutorialCheck : MonoBehaviour
{
	public static TutorialCheck mee;
	public static bool inTutorialMoode;
	public static int HelpCount;
	public static float Deadpoint;
	// The pieces asked for at steps 0, 4 and 7 (RTController then lets only these be moved).
	public static string[] ObjecttoSelect = new string[]{"Curve90","One4CircleSmall","BoxBiglThin"};

	public Texture[] allTextures;
	public Texture[] Arrowdirection;
	public GUITexture helpArrow;
	public GUITexture MainPopUp;
	public GameObject[] planess;

	void Awake()
	{
		mee = this;
		inTutorialMoode = true;
		HelpCount = 0;
		Deadpoint = 0;
		MainPopUp.texture = allTextures[HelpCount];
		helpArrow.enabled = false;
	}
}
