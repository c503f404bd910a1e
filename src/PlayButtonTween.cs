using UnityEngine;

/// <summary>
/// The title's idle motion on the main menu once the intro has ended: it bobs gently up and down.
/// </summary>
public class PlayButtonTween : MonoBehaviour {
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.position.y + 0.1f, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
