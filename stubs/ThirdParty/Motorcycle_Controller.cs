// Replacement for the motorbike-physics asset's Motorcycle_Controller: only the statics that the game reads and writes.
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour
{
	public static bool crash;
	public static bool isControllable = true;
	public static int score;
}
