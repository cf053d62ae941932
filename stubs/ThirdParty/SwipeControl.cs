// Replacement for the "SwipeControl" asset's SwipeControlXY: turns mouse drags inside an area into a value that steps and settles.
using UnityEngine;

public class SwipeControlXY : MonoBehaviour
{
	// False once the pointer has dragged during this press, so a swipe does not count as a click.
	public static bool canClickable = true;

	public Vector2 pxDistBetweenValues = new Vector2(100, 100);
	public Vector2 maxValue;
	public Vector2 smoothValue;
	// The GUI matrix that activeArea and the edge rects are drawn in.
	public Matrix4x4 matrix = Matrix4x4.identity;
	public Rect leftEdgeRectForClickSwitch, rightEdgeRectForClickSwitch, activeArea;

	const float ClickSlop = 5f;
	Vector2 target, pressPoint, pressValue;
	bool dragging;

	public void SetActiveArea(Rect area) { activeArea = area; }

	// A quarter of the rect at each side: a click there steps one value back or forward.
	public void CalculateEdgeRectsFromActiveArea(Rect area)
	{
		float w = area.width * 0.25f;
		leftEdgeRectForClickSwitch = new Rect(area.x, area.y, w, area.height);
		rightEdgeRectForClickSwitch = new Rect(area.x + area.width - w, area.y, w, area.height);
	}

	public void Setup()
	{
		smoothValue = target = Clamp(new Vector2(Mathf.Round(smoothValue.x), Mathf.Round(smoothValue.y)));
	}

	Vector2 Clamp(Vector2 v) { return new Vector2(Mathf.Clamp(v.x, 0, maxValue.x), Mathf.Clamp(v.y, 0, maxValue.y)); }

	// The pointer in the matrix's GUI space (origin top-left, before the matrix).
	Vector2 Pointer()
	{
		Vector3 m = Input.mousePosition;
		return matrix.inverse.MultiplyPoint3x4(new Vector3(m.x, Screen.height - m.y, 0));
	}

	void Update()
	{
		Vector2 p = Pointer();
		if (Input.GetMouseButtonDown(0) && activeArea.Contains(p))
		{
			dragging = true;
			canClickable = true;
			pressPoint = p;
			pressValue = target;
		}
		if (dragging && Input.GetMouseButton(0))
		{
			Vector2 moved = p - pressPoint;
			if (Mathf.Abs(moved.x) > ClickSlop || Mathf.Abs(moved.y) > ClickSlop) canClickable = false;
			// Dragging left (or up) brings the next value in, one value per pxDistBetweenValues.
			smoothValue = Clamp(new Vector2(
				pxDistBetweenValues.x != 0 ? pressValue.x - moved.x / pxDistBetweenValues.x : pressValue.x,
				pxDistBetweenValues.y != 0 ? pressValue.y - moved.y / pxDistBetweenValues.y : pressValue.y));
			return;
		}
		if (dragging)
		{
			dragging = false;
			target = new Vector2(Mathf.Round(smoothValue.x), Mathf.Round(smoothValue.y));
			if (canClickable && leftEdgeRectForClickSwitch.Contains(p)) target.x -= 1;
			else if (canClickable && rightEdgeRectForClickSwitch.Contains(p)) target.x += 1;
			target = Clamp(target);
		}
		smoothValue = new Vector2(Mathf.Lerp(smoothValue.x, target.x, Time.deltaTime * 10), Mathf.Lerp(smoothValue.y, target.y, Time.deltaTime * 10));
		if ((smoothValue - target).magnitude < 0.001f) smoothValue = target;
	}
}
