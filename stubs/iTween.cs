// Stand-in for the iTween add-on, written from its callers: each call adds a tween component that
// moves, scales or turns its object over the frames, then sends "onComplete" when it ends.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutBounce }

	Hashtable args;
	char kind;
	bool begun;
	float elapsed, delay, time;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here; iTween's own Hash logs an error for an odd
		// count and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, 'm');
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, 's');
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, 'r');

	static void Launch(GameObject target, Hashtable args, char kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tween.kind = kind;
		tween.delay = Number("delay", 0, tween.args);
	}

	static float Number(string key, float fallback, Hashtable args) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

	Vector3 Value
	{
		get => kind == 'm' ? transform.position : kind == 's' ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == 'm') transform.position = value;
			else if (kind == 's') transform.localScale = value;
			else transform.eulerAngles = value;
		}
	}

	// The start values are read when the delay is over, as the object stands then.
	void Begin()
	{
		from = Value;
		Vector3 target = args["position"] is Vector3 p ? p : from;
		to = new Vector3(Number("x", target.x, args), Number("y", target.y, args), Number("z", target.z, args));
		Vector3 d = to - from;
		float speed = Number("speed", 0, args);
		time = speed > 0 ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / speed : Number("time", 1, args);
		begun = true;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin();
		LoopType loop = args["looptype"] is LoopType l ? l : LoopType.none;
		float t = time > 0 ? (elapsed - delay) / time : 1;
		if (loop == LoopType.loop) t = Mathf.Repeat(t, 1);
		else if (loop == LoopType.pingPong) t = 1 - Math.Abs(Mathf.Repeat(t, 2) - 1);
		Value = from + (to - from) * Ease(args["easetype"] is EaseType e ? e : EaseType.linear, Math.Min(t, 1));
		if (loop != LoopType.none || t < 1) return;
		Destroy(this);
		if (args["oncomplete"] is string message && message != string.Empty)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	static float Ease(EaseType ease, float t)
	{
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutElastic:
				return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5 / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default:
				return t;
		}
	}
}
