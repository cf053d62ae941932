using UnityEngine;

/// <summary>
/// The level intro: this camera glides to Endpoint over Introtime seconds, then hands over to
/// Maincamera and the level and its timer start (nowstart). A tap skips the rest of the glide (isskiped).
/// </summary>
public class Introcam : MonoBehaviour {
	public static bool isskiped, nowstart;
	public Transform Endpoint;
	public Camera Maincamera;
	public float Introtime = 5;
	Vector3 startpos;
	float starttime;

	void Start () {
		isskiped = false;
		nowstart = false;
		startpos = transform.position;
		starttime = Time.time;
		Maincamera.enabled = false;
	}

	void Update () {
		if (nowstart)
			return;
		float t = (Time.time - starttime) / Introtime;
		transform.position = Vector3.Lerp(startpos, Endpoint.position, Mathf.Min(t, 1));
		if (Input.GetMouseButtonDown(0) || t >= 1)
			Startlevel();
	}

	void Startlevel () {
		isskiped = true;
		nowstart = true;
		GetComponent<Camera>().enabled = false;
		Maincamera.enabled = true;
		Leveltarget.ResetTimer();
	}
}
