/*
 * Lets the mouse drag this sprite and snaps it back on release. Start records the starting world
 * position and sorting order. On press, objects named tool1 to tool4 pause their tweens and rise
 * to sorting order 20, and tools 2 to 4 also tilt and enlarge. While dragging, the object follows
 * the cursor at z = 0, and on release the recorded state comes back. Each mouse callback then
 * raises its matching event.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouse callbacks only to objects that have a collider, so a BoxCollider is
/// required.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class s6_drag : MonoBehaviour {


	/// <summary>
	/// Each event is raised after the object's own handling in its callback. It is null-checked
	/// because it may have no subscribers.
	/// </summary>
	public event Action ActionDownEvent = null;
	public event Action ActionMoveEvent = null;
	public event Action ActionUpEvent = null;

	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// pos and sort_ord are captured once in Start and written back on release.
	/// </summary>
	public Vector3 pos;
	public int sort_ord;




	/// <summary>
	/// Performs the same arrow reset as s1_clean, but on the object named Arrow, and ends with a
	/// DownArrowEffect.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		iTween.Stop (GameObject.Find("Arrow"));
		if(GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
	}

	void Start(){
		pos = this.gameObject.transform.position;
		sort_ord = this.gameObject.GetComponent<tk2dSprite> ().SortingOrder;
	}


	void OnMouseDown() {
		// offset keeps the grab point under the cursor. For example, an object at (1,0) grabbed
		// with the cursor at (0.8,0) gets offset (0.2,0). Moving the cursor to (2,0) then puts the
		// object at (2.2,0).
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		if(this.gameObject.transform.name == "tool1"){

			iTween.Pause (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 20;
		}
		if(this.gameObject.transform.name == "tool2"){

			iTween.Pause (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 20;
			// An Euler z of 355 is a 5-degree clockwise tilt while held. Scale grows to 2 over 0.2
			// s, and tool4 grows only to 1.2.
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,355);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",2f,"y",2f,"time",0.2f,"easetype",iTween.EaseType.linear));
		}
		if(this.gameObject.transform.name == "tool3"){

			iTween.Pause (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 20;
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,355);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",2f,"y",2f,"time",0.2f,"easetype",iTween.EaseType.linear));
		}
		if(this.gameObject.transform.name == "tool4"){

			iTween.Pause (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 20;
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,355);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",1.2f,"y",1.2f,"time",0.2f,"easetype",iTween.EaseType.linear));
		}
		if (this.ActionDownEvent != null) {
			this.ActionDownEvent ();
		}
	}


	void OnMouseDrag() {
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		// z is forced to 0 so the sprite stays on the scene plane, whatever depth
		// ScreenToWorldPoint returns.
		this.gameObject.transform.position = new Vector3(currentPosition.x,currentPosition.y,0f);

		if(this.gameObject.transform.name == "tool1"){
		}
		if(this.gameObject.transform.name == "tool2"){
		
		}
		if(this.gameObject.transform.name == "tool3"){

		}
		if(this.gameObject.transform.name == "tool4"){

		}
		if (this.ActionMoveEvent != null) {
			this.ActionMoveEvent ();
		}

	}

	void OnMouseUp() {
		Cursor.visible = true;

		if(this.gameObject.transform.name == "tool1"){
			iTween.Resume (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// Each tool jumps back to its Start position and original sorting order, and resumes
			// the tweens that were paused on press.
			this.gameObject.transform.position = pos;
		}
		if(this.gameObject.transform.name == "tool2"){
			iTween.Resume (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			this.gameObject.transform.position = pos;
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
			// Tools 2 to 4 also lose the tilt and shrink back to scale 1 over 0.1 s.
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.1f,"easetype",iTween.EaseType.linear));
		}
		if(this.gameObject.transform.name == "tool3"){
			iTween.Resume (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			this.gameObject.transform.position = pos;
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.1f,"easetype",iTween.EaseType.linear));
		}
		if(this.gameObject.transform.name == "tool4"){
			iTween.Resume (this.gameObject);
			this.gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			this.gameObject.transform.position = pos;
			this.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
			iTween.ScaleTo(this.gameObject,iTween.Hash("x",1f,"y",1f,"time",0.1f,"easetype",iTween.EaseType.linear));
		}

		if (this.ActionUpEvent != null) {
			this.ActionUpEvent ();
		}

	}
}
