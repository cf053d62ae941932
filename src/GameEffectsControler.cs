using UnityEngine;

/// <summary>
/// Holds the effect prefabs that the controllers instantiate when a level is completed.
/// </summary>
public class GameEffectsControler : MonoBehaviour
{
	public static GameEffectsControler instance;
	public GameObject[] particleSystems;
	public GameObject[] EndParticleEffects;

	void Awake()
	{
		instance = this;
	}
}
