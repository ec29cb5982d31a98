using UnityEngine;

/// <summary>
/// The idle pulse of an object that can be picked up; the drag scripts pause it while it is held.
/// Removing it leaves the object's other tweens running.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", transform.localScale.x * 1.1f, "y", transform.localScale.y * 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));
	}
}
