/*
 * Drags a waste sprite with the pointer. On press it draws the waste above lower-order sprites,
 * pauses its tweens and shows the Arrow pointing down at a fixed spot. On release it restores the
 * order, resumes the tweens, returns the waste to its Start position and hides the Arrow. Entry
 * into the bin is handled by s5_col, which removes this component, so waste that lands in the bin
 * is not sent back.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s5_drag : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	public int sort_ord;
	
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Same arrow reset as in s4_drag: hide, stop tweens, drop either effect, move to local (pX,
	/// pY), add a fresh DownArrowEffect and show.
	/// </summary>
	public void downArrow (float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		
		GameObject.Find ("Arrow").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	void Start () {
		pos = gameObject.transform.position;
		sort_ord = gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown () {
		// offset keeps the grab point fixed under the pointer for the whole drag.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (transform.tag == "waste") {
			iTween.Pause(gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			// The arrow goes to local (1.85, -0.98) relative to its parent; the spot is fixed and
			// not taken from the waste.
			downArrow(1.85f,-.98f);
		}
		if(ActionDownEvent != null) ActionDownEvent();
	}
	
	void OnMouseDrag () {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// Only x and y follow the pointer; z is pinned to 0.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		if (transform.tag == "waste") {
			
		}
		if(ActionMoveEvent != null) ActionMoveEvent();
	}
	
	void OnMouseUp () {
		Cursor.visible = true;
		if (transform.tag == "waste") {
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
			// A release that did not reach the bin returns the waste to the position stored in
			// Start.
			gameObject.transform.position = pos;
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		}
		if(ActionUpEvent != null) ActionUpEvent();
	}
}
