using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The idle hint on a button or tool that can be used now: its object pulses gently in scale
/// until the player presses or picks it up, when the level stops the tween and removes this.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	/// <summary>
	/// The scale each object had when it first got a hint. A hint stopped mid-pulse and added again
	/// (the door after each release, the hammer after each nail) starts from this size, so the
	/// object does not grow a little more every time.
	/// </summary>
	static Dictionary<GameObject, Vector3> rest = new Dictionary<GameObject, Vector3> ();

	void Start () {
		if (!rest.ContainsKey (gameObject)) {
			rest.Add (gameObject, transform.localScale);
		}
		Vector3 size = rest [gameObject];
		transform.localScale = size;
		iTween.ScaleTo (gameObject, iTween.Hash ("x", size.x * 1.1f, "y", size.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
