// Replacement for the iTween tweening library: a component on the tweened object that moves, scales, rotates, fades or counts a value over time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInExpo, easeOutExpo, easeOutSine, easeOutElastic }
	public enum LoopType { loop, pingPong }

	// Ease curves by lower-case name; a name given as a string that is not here falls back to the default, easeOutExpo.
	static readonly Dictionary<string, Func<float, float>> eases = new Dictionary<string, Func<float, float>>
	{
		{ "linear", t => t },
		{ "easeinquad", t => t * t },
		{ "easeinoutquad", t => t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t) },
		{ "easeincubic", t => t * t * t },
		{ "easeinexpo", t => t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1)) },
		{ "easeoutexpo", t => t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t) },
		{ "easeoutsine", t => (float)Math.Sin(t * Math.PI / 2) },
		{ "easeoutelastic", t => t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1) },
		{ "spring", t => (float)(1 - Math.Pow(1 - t, 2) * Math.Cos(t * Math.PI * 3)) },
	};

	// One tweened quantity: read, written, and its start and end values (a fade keeps its alpha in x).
	class Channel
	{
		public Func<Vector3> get;
		public Action<Vector3> set;
		public Vector3 a, b;
	}

	string kind;
	Hashtable args;
	float wait, time, elapsed, current;
	Func<float, float> ease;
	string loop;
	bool islocal, ready, started, done;
	List<Channel> channels;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, "move", true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scale", true); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", false); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotateby", false); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade", false); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "fade", true); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value", false); }

	// Stops every tween on the object where it is; no oncomplete is sent.
	public static void Stop(GameObject target)
	{
		foreach (var t in Tweens(target)) t.Halt();
	}

	static IEnumerable<iTween> Tweens(GameObject g)
	{
		return g.transform.GetComponentsInChildren<iTween>().Where(t => t.gameObject == g && !t.done).ToList();
	}

	// Keys are read case-insensitively, as iTween does ("easeType", "isLocal", "OnComplete").
	static void Launch(GameObject target, Hashtable raw, string kind, bool from)
	{
		var args = new Hashtable();
		foreach (DictionaryEntry e in raw) args[e.Key.ToString().ToLowerInvariant()] = e.Value;
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.wait = t.F("delay", 0);
		t.time = t.F("time", 1);
		t.islocal = args["islocal"] is bool local && local;
		Func<float, float> curve;
		t.ease = eases.TryGetValue(Convert.ToString(args["easetype"] ?? "easeoutexpo").ToLowerInvariant(), out curve) ? curve : eases["easeoutexpo"];
		t.loop = args["looptype"] == null ? null : args["looptype"].ToString().ToLowerInvariant();
		if (!from) return;
		// A "from" tween jumps to the given values at once and returns to the present ones.
		t.Targets();
		foreach (var c in t.channels) { var a = c.a; c.a = c.b; c.b = a; }
		t.Apply(0);
	}

	float F(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }
	Vector3 Axes(Vector3 v) { return new Vector3(F("x", v.x), F("y", v.y), F("z", v.z)); }
	Vector3 Given(string key, Vector3 now) { return args[key] is Vector3 v ? v : Axes(now); }

	void Add(Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end)
	{
		var c = new Channel { get = get, set = set, a = get() };
		c.b = end(c.a);
		channels.Add(c);
	}

	void AddAlpha(Func<Color> get, Action<Color> set, float alpha)
	{
		Add(() => new Vector3(get().a, 0, 0), v => { var c = get(); c.a = v.x; set(c); }, a => new Vector3(alpha, 0, 0));
	}

	Vector3 Euler() { return islocal ? transform.localEulerAngles : transform.eulerAngles; }
	void SetEuler(Vector3 v) { if (islocal) transform.localEulerAngles = v; else transform.eulerAngles = v; }

	// The shortest turn from each angle to the other, in degrees.
	static float Turn(float from, float to) { return ((to - from) % 360 + 540) % 360 - 180; }

	void Targets()
	{
		ready = true;
		channels = new List<Channel>();
		var tr = transform;
		switch (kind)
		{
			case "move":
				Add(() => islocal ? tr.localPosition : tr.position, v => { if (islocal) tr.localPosition = v; else tr.position = v; }, a => Given("position", a));
				if (args["path"] is Vector3[] nodes && nodes.Length > 0)
				{
					path = new[] { channels[0].a }.Concat(nodes).ToArray();
					channels[0].b = path[path.Length - 1];
				}
				break;
			case "scale":
				Add(() => tr.localScale, v => tr.localScale = v, a => Given("scale", a));
				break;
			case "rotate":
				Add(Euler, SetEuler, a => { var to = Given("rotation", a); return a + new Vector3(Turn(a.x, to.x), Turn(a.y, to.y), Turn(a.z, to.z)); });
				break;
			case "rotateby":
				// Amounts are whole turns, as iTween's RotateBy takes them.
				Add(Euler, SetEuler, a => a + (args["amount"] is Vector3 m ? m : new Vector3(F("x", 0), F("y", 0), F("z", 0))) * 360);
				break;
			case "fade":
				float alpha = F("alpha", F("amount", F("a", 0)));
				foreach (var g in GetComponentsInChildren<GUITexture>()) AddAlpha(() => g.color, c => g.color = c, alpha);
				foreach (var r in GetComponentsInChildren<Renderer>())
				{
					if (r is SpriteRenderer s) AddAlpha(() => s.color, c => s.color = c, alpha);
					else AddAlpha(() => r.material.color, c => r.material.color = c, alpha);
				}
				break;
			case "value":
				Add(() => new Vector3(F("from", 0), 0, 0), v => current = v.x, a => new Vector3(F("to", 0), 0, 0));
				break;
		}
	}

	void Apply(float e)
	{
		foreach (var c in channels) c.set(path != null ? OnPath(e) : c.a + (c.b - c.a) * e);
	}

	// The point at share e of the path's length, walking its straight segments.
	Vector3 OnPath(float e)
	{
		float left = e * PathLength();
		for (int i = 1; i < path.Length; i++)
		{
			float seg = Vector3.Distance(path[i - 1], path[i]);
			if (left <= seg || i == path.Length - 1) return seg > 0 ? path[i - 1] + (path[i] - path[i - 1]) * (left / seg) : path[i];
			left -= seg;
		}
		return path[0];
	}

	float PathLength()
	{
		float length = 0;
		for (int i = 1; i < path.Length; i++) length += Vector3.Distance(path[i - 1], path[i]);
		return length;
	}

	// Starts after the delay: takes the present values, and a newer tween of the same kind replaces an older running one.
	void Begin()
	{
		started = true;
		if (!ready) Targets();
		if (args.ContainsKey("speed") && !args.ContainsKey("time"))
			time = (path != null ? PathLength() : channels.Select(c => (c.b - c.a).magnitude).DefaultIfEmpty(0).Max()) / F("speed", 1);
		foreach (var other in Tweens(gameObject))
			if (other != this && other.started && other.kind == kind) other.Halt();
		Callback("onstart");
	}

	void Update()
	{
		if (done) return;
		float dt = Time.deltaTime;
		if (!started)
		{
			wait -= dt;
			if (wait > 0) return;
			dt = -wait;
			Begin();
		}
		elapsed += dt;
		float p = time > 0 ? Mathf.Min(elapsed / time, 1) : 1;
		Apply(ease(p));
		if (kind == "value") Callback("onupdate", current, true);
		else Callback("onupdate");
		if (p < 1) return;
		if (loop == "loop" || loop == "pingpong")
		{
			elapsed -= time;
			if (loop == "loop") return;
			foreach (var c in channels) { var a = c.a; c.a = c.b; c.b = a; }
			if (path != null) Array.Reverse(path);
			return;
		}
		Halt();
		Callback("oncomplete");
	}

	void Halt()
	{
		done = true;
		Destroy(this);
	}

	// Sends a callback by name to its target (default the tweened object) with its params, if any; no receiver is fine.
	void Callback(string key, object value = null, bool hasValue = false)
	{
		var method = args[key] as string;
		if (string.IsNullOrEmpty(method)) return;
		var target = args[key + "target"] as GameObject ?? gameObject;
		if (!hasValue && args.ContainsKey(key + "params")) { value = args[key + "params"]; hasValue = true; }
		if (target) Host.Send(target, method, value, hasValue, SendMessageOptions.DontRequireReceiver);
	}
}
