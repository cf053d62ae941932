// Replacement for the LeanTween tweening library: moves an LTRect's rect over time for immediate-mode GUI.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutQuad, easeOutExpo }

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

// One running move of an LTRect.
public class LTDescr
{
	internal LTRect target;
	internal Vector2 from, to;
	internal float time, elapsed;
	internal LeanTweenType ease;
}

public static class LeanTween
{
	// The tweens live on a hidden object kept across scenes, so they stop when the engine is reset.
	class Runner : MonoBehaviour
	{
		public readonly List<LTDescr> tweens = new List<LTDescr>();

		void Update()
		{
			foreach (var d in tweens.ToArray())
			{
				d.elapsed += Time.deltaTime;
				float t = d.time > 0 ? Mathf.Min(d.elapsed / d.time, 1) : 1;
				float e = d.ease == LeanTweenType.easeOutExpo ? (t >= 1 ? 1 : 1 - (float)System.Math.Pow(2, -10 * t)) : t * (2 - t);
				d.target.rect.x = d.from.x + (d.to.x - d.from.x) * e;
				d.target.rect.y = d.from.y + (d.to.y - d.from.y) * e;
				if (t >= 1) tweens.Remove(d);
			}
		}
	}

	static Runner runner;

	// options are key/value pairs; "ease" takes a LeanTweenType (default easeOutQuad).
	public static LTDescr move(LTRect ltRect, Vector2 to, float time, object[] options)
	{
		var d = new LTDescr { target = ltRect, from = new Vector2(ltRect.rect.x, ltRect.rect.y), to = to, time = time, ease = LeanTweenType.easeOutQuad };
		for (int i = 0; options != null && i + 1 < options.Length; i += 2)
			if ((options[i] as string) == "ease" && options[i + 1] is LeanTweenType ease) d.ease = ease;
		if (!runner)
		{
			var holder = new GameObject("LeanTween");
			Object.DontDestroyOnLoad(holder);
			runner = holder.AddComponent<Runner>();
		}
		runner.tweens.Add(d);
		return d;
	}

	// Only LTRect moves run here, and they belong to no GameObject, so there is nothing of gameObject's to cancel.
	public static void cancel(GameObject gameObject) { }
}
