// Replacement for the iTween tweening plug-in and its path add-on (iTweenPath), written from the
// game's calls: MoveTo, ScaleTo and RotateTo with time, delay, easing, looping and an oncomplete
// message. Every running tween is an iTween component on its object, updated once a frame.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBack, easeOutBack, easeInOutBack, easeInOutSine, easeOutExpo, easeOutCirc, easeInBounce }
	public enum LoopType { none, loop, pingPong }

	enum Kind { move, scale, rotate }

	Kind kind;
	Hashtable args;
	int frames;
	bool begun;
	Vector3 from, to;

	/// <summary>Pairs of key and value; keys match ignoring case.</summary>
	public static Hashtable Hash(params object[] keysAndValues)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < keysAndValues.Length; i += 2) table[keysAndValues[i]] = keysAndValues[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.scale, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.rotate, args); }

	/// <summary>Ends every tween on the object without its oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween>().ToArray()) tween.End();
	}

	/// <summary>A new tween replaces a running one of the same kind on the object.</summary>
	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (var tween in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray()) tween.End();
		var added = target.AddComponent<iTween>();
		added.kind = kind;
		added.args = args;
	}

	void End()
	{
		enabled = false;
		Destroy(this);
	}

	float Number(string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool IsLocal => args.Contains("islocal") && (bool)args["islocal"];

	Vector3 Current {
		get {
			if (kind == Kind.scale) return transform.localScale;
			if (kind == Kind.rotate) return transform.localRotation.eulerAngles;
			return IsLocal ? transform.localPosition : transform.position;
		}
		set {
			if (kind == Kind.scale) transform.localScale = value;
			else if (kind == Kind.rotate) transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (IsLocal) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		float delay = Number("delay", 0), time = Number("time", 1);
		float elapsed = ++frames / 60f - delay;
		if (elapsed < -1e-4f) return;
		if (!begun) {
			// Start values are taken when the delay ends; a missing axis keeps its value.
			begun = true;
			from = Current;
			to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		bool done = time <= 0 || elapsed >= time - 1e-4f;
		Place(Ease(done ? 1 : elapsed / time));
		if (!done) return;
		var loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop != LoopType.none) {
			frames = (int)Math.Round(delay * 60);
			if (loop == LoopType.pingPong) (from, to) = (to, from);
			return;
		}
		End();
		if (args["oncomplete"] is string message)
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message, null);
	}

	/// <summary>Puts the object at eased progress f; a path runs through its nodes in order, and none keeps the object in place.</summary>
	void Place(float f)
	{
		if (kind == Kind.move && args.Contains("path")) {
			var nodes = args["path"] as Vector3[];
			if (nodes == null || nodes.Length == 0) return;
			float along = Math.Clamp(f, 0, 1) * (nodes.Length - 1);
			int i = Math.Min((int)along, Math.Max(0, nodes.Length - 2));
			Current = nodes.Length == 1 ? nodes[0] : nodes[i] + (nodes[i + 1] - nodes[i]) * (along - i);
			return;
		}
		Current = from + (to - from) * f;
	}

	float Ease(float t)
	{
		const float s = 1.70158f;
		switch (args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear) {
		case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
		case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
		case EaseType.easeInOutBack:
			const float s2 = s * 1.525f;
			t *= 2;
			if (t < 1) return 0.5f * t * t * ((s2 + 1) * t - s2);
			t -= 2;
			return 0.5f * (t * t * ((s2 + 1) * t + s2) + 2);
		case EaseType.easeInOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
		case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		case EaseType.easeOutCirc: t -= 1; return (float)Math.Sqrt(1 - t * t);
		case EaseType.easeInBounce: return 1 - BounceOut(1 - t);
		default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}

/// <summary>
/// The path add-on: paths are drawn as nodes in a scene, and no scene is shipped, so no path of
/// any name is found.
/// </summary>
public static class iTweenPath
{
	public static Vector3[] GetPath(string name) => null;
}
