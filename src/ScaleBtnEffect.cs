using UnityEngine;

/// <summary>
/// The idle hint on a button or tool that can be used now: its object pulses gently in scale
/// until the player presses or picks it up, when the level stops the tween and removes this.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
