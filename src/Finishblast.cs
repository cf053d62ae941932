using UnityEngine;

/// <summary>
/// The finish: the first rider to reach it without a crash finishes the level (isfinished), and
/// its blast effects play.
/// </summary>
public class Finishblast : MonoBehaviour {
	public static bool isfinished;

	void Start () {
		isfinished = false;
	}

	void OnTriggerEnter (Collider col) {
		if (isfinished || Motorcycle_Controller.crash)
			return;
		isfinished = true;
		foreach (ParticleSystem blast in GetComponentsInChildren<ParticleSystem>())
			blast.Play();
	}
}
