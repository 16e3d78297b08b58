/*
 * Stand-in for iTween, which can't be had here: MoveTo, ScaleTo, RotateTo and Stop, with the keys
 * the scripts use (case-insensitive). A tween is a component on its object: after its delay it takes
 * the value from where it is then to the target over its time (linearly, whatever the ease type),
 * then sends oncomplete; pingPong and loop tweens repeat and never complete. A new tween of the same
 * kind replaces a running one when it starts.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutSine, easeOutExpo, easeOutElastic, linear, spring }

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Hashtable args;
	float elapsed, time;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.Move, args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.Scale, args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.Rotate, args);

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			Engine.Remove(tween);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => kind == Kind.Move ? (args["islocal"] is true ? transform.localPosition : transform.position)
			: kind == Kind.Scale ? transform.localScale : transform.eulerAngles;
		set
		{
			if (kind == Kind.Scale) transform.localScale = value;
			else if (kind == Kind.Rotate) transform.eulerAngles = value;
			else if (args["islocal"] is true) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0);
		if (elapsed < delay)
			return;
		if (!running)
		{
			running = true;
			foreach (iTween other in gameObject.GetComponents<iTween>().Where(t => t != this && t.kind == kind && t.running))
				Engine.Remove(other);
			from = Value;
			to = args["position"] is Vector3 position ? position : from;
			to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
			Vector3 d = to - from;
			time = args.ContainsKey("speed") ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number("speed", 1) : Number("time", 1);
		}
		float t = time > 0 ? (elapsed - delay) / time : 1;
		LoopType loop = args["looptype"] is LoopType type ? type : LoopType.none;
		if (loop == LoopType.loop)
			t %= 1;
		else if (loop == LoopType.pingPong)
			t = t % 2 > 1 ? 2 - t % 2 : t % 2;
		Value = from + (to - from) * Math.Min(t, 1);
		if (loop == LoopType.none && t >= 1)
		{
			Engine.Remove(this);
			if (args["oncomplete"] is string message)
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
		}
	}
}
