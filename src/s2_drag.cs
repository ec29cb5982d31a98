using UnityEngine;

/*!
\class s2_drag
\brief s2_drag is a tool that make user can be allowed to drag.

Attention: You should attach this script on GameObject that you want to drag.
*/

[RequireComponent (typeof(BoxCollider))]

public class s2_drag:MonoBehaviour
{
	/*! ScreenPoint keeps the depth used to turn the mouse position into a world point.*/
	private Vector3 screenPoint;
	/*! Offset is the difference between this object's position and the mouse's world point.*/
	private Vector3 offset;
	/*! Insert the vector of an object that you want to attach this script. */
	public Vector3 pos;
	/*! Insert the sorting order of this sprite.*/
	public int sort_ord;
	/*
	!\fn public event System.Action ActionDownEvent;
	@brief This is the event of how to execute while mouse down
	*/
	public event System.Action ActionDownEvent;
	/*
	!\fn public event System.Action ActionMoveEvent;
	@brief This is the event of how to execute while mouse is moving
	*/
	public event System.Action ActionMoveEvent;
	/*
	!\fn public event System.Action ActionUpEvent;
	@brief This is the event of how to execute while mouse up
	*/
	public event System.Action ActionUpEvent;
	//Method of DownArrow play effect.
	public void downArrow (float pX, float pY) {
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());	
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());	
		}
		GameObject.Find ("Arrow").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
	}
	//Initial the variances.
	void Start()
	{
		//Get the postion of the sprite.
		pos = gameObject.transform.position;
		//Get the sorting order of the sprite.
		sort_ord = gameObject.GetComponent <tk2dSprite> ().SortingOrder;
	}

	//Mouse down.
	void OnMouseDown()
	{
		//Keep the offset position of the sprite.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		//Bring the sprite to the front while mouse down 
		if (gameObject.transform.name == "brush") {
			// Only the object named "brush" is paused and raised; any other object with this
			// script just moves.
			iTween.Pause(gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			}

		if (ActionDownEvent != null)
			ActionDownEvent();
	}
	//Mouse dragging 
	void OnMouseDrag()
	{
		Vector3 mousePoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 newPosition = Camera.main.ScreenToWorldPoint (mousePoint) + offset;		
		// z is forced to 0 so the brush stays on the 2D plane.
		gameObject.transform.position = new Vector3 (newPosition.x, newPosition.y, 0);
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}
	//Mouse up
	void OnMouseUp()
	{	
		// The brush always goes back to where it stood at Start; drops onto targets are handled in
		// s2_col while the brush is held over them.
		Cursor.visible = true;
		if (gameObject.transform.name == "brush") {
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// Restoring the position here means the brush must stay over a target while being held
			// for the fade to finish.
			gameObject.transform.position = pos;
			}
		if (ActionUpEvent != null)
			ActionUpEvent();
	}


}
