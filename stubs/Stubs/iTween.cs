// Stand-in for the iTween tweening library: written from what the game's scripts call. Each tween is
// a component on the object it moves and runs frame by frame in its Update.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only these ease types exist here; the public iTween has more, such as easeInQuad, spring and
	/// punch.
	/// </summary>
	public enum EaseType { linear, easeOutQuad, easeOutSine, easeInOutSine, easeOutElastic, easeInOutElastic, easeOutBounce, easeInOutBounce, easeInOutExpo }
	/// <summary>
	/// The public iTween also has LoopType.loop, which this stub lacks.
	/// </summary>
	public enum LoopType { none, pingPong }

	string kind;
	Hashtable args;
	EaseType ease;
	bool local, pingPong, begun, paused, over;
	float elapsed, delay, time;
	Vector3 from, to;

	/// <summary>The pairs as a table whose keys are read without regard to case.</summary>
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }

	/// <summary>Removes every tween on the object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in Tweens(target)) t.End();
	}
	public static void Pause(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = true; }
	public static void Resume(GameObject target) { foreach (iTween t in Tweens(target)) t.paused = false; }

	static iTween[] Tweens(GameObject target)
	{
		return target.GetComponents<iTween>().Where(t => !t.over).ToArray();
	}

	/// <summary>A new tween of a kind replaces a running one of that kind on the object.</summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween t in Tweens(target).Where(t => t.kind == kind)) t.End();
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.local = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		tween.delay = Number("delay", args, 0f);
		// Without an easetype the stub eases linearly, whereas the public iTween defaults to
		// easeOutExpo.
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.pingPong = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.pingPong;
	}

	static float Number(string key, Hashtable args, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void End()
	{
		over = true;
		Destroy(this);
	}

	/// <summary>World angles are the local ones here, since parents are not rotated.</summary>
	Vector3 Value
	{
		get
		{
			if (kind == "rotate") return transform.localEulerAngles;
			if (kind == "scale") return transform.localScale;
			return local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate") transform.localEulerAngles = value;
			else if (kind == "scale") transform.localScale = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	/// <summary>Reads the start values when the tween starts, after its delay.</summary>
	void Begin()
	{
		begun = true;
		from = Value;
		if (kind == "shake") to = new Vector3(Number("x", args, 0f), Number("y", args, 0f), Number("z", args, 0f));
		else if (kind == "move" && args.ContainsKey("position")) to = (Vector3)args["position"];
		else to = new Vector3(Number("x", args, from.x), Number("y", args, from.y), Number("z", args, from.z));
		time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", args, 1f) : Number("time", args, 1f);
	}

	void Update()
	{
		if (over || paused) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float run = elapsed - delay;
		if (pingPong)
		{
			float p = time <= 0f ? 1f : run / time % 2f;
			Value = Vector3.Lerp(from, to, Ease(p > 1f ? 2f - p : p));
			return;
		}
		if (run < time)
		{
			float p = run / time;
			if (kind == "shake")
				Value = from + new Vector3(to.x * UnityEngine.Random.Range(-1f, 1f), to.y * UnityEngine.Random.Range(-1f, 1f), to.z * UnityEngine.Random.Range(-1f, 1f)) * (1f - p);
			else
				Value = Vector3.Lerp(from, to, Ease(p));
			return;
		}
		Value = kind == "shake" ? from : to;
		End();
		string message = args.ContainsKey("oncomplete") ? args["oncomplete"] as string : null;
		GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
		if (!string.IsNullOrEmpty(message)) target.SendMessage(message);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2f;
			case EaseType.easeOutElastic:
				if (t <= 0f || t >= 1f) return t;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			case EaseType.easeInOutElastic:
				if (t <= 0f || t >= 1f) return t;
				double s = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
				return (float)(t < 0.5f ? -Math.Pow(2, 20 * t - 10) * s / 2 : Math.Pow(2, -20 * t + 10) * s / 2 + 1);
			case EaseType.easeOutBounce: return Bounce(t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : (1f + Bounce(2f * t - 1f)) / 2f;
			case EaseType.easeInOutExpo:
				if (t <= 0f || t >= 1f) return t;
				return (float)(t < 0.5f ? Math.Pow(2, 20 * t - 10) / 2 : (2 - Math.Pow(2, -20 * t + 10)) / 2);
			default: return t;
		}
	}

	static float Bounce(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1f / d) return n * t * t;
		if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
		if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
		t -= 2.625f / d;
		return n * t * t + 0.984375f;
	}
}
