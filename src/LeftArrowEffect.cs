using UnityEngine;

/// <summary>
/// Bobs the arrow left and right about the spot it was put on. The callers stop its tween themselves.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("x", transform.localPosition.x - 0.2f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
