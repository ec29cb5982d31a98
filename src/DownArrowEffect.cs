using UnityEngine;

/// <summary>
/// Bobs the arrow up and down about the spot it was put on. The callers stop its tween themselves.
/// </summary>
public class DownArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.localPosition.y - 0.2f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
