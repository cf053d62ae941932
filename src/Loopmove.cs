using UnityEngine;

/// <summary>
/// While enabled, moves its object Speed units a second along Direction (local axes); once it
/// has gone Distance it starts again from where it stood, so the move loops.
/// </summary>
public class Loopmove : MonoBehaviour {
	public Vector3 Direction = Vector3.right;
	public float Speed = 1;
	public float Distance = 10;
	Vector3 startpos;
	float moved;

	void Start () {
		startpos = transform.localPosition;
	}

	void Update () {
		transform.Translate(Direction * Speed * Time.deltaTime);
		moved += Speed * Time.deltaTime;
		if (moved >= Distance) {
			transform.localPosition = startpos;
			moved = 0;
		}
	}
}
