using UnityEngine;

/*!
\class s1_drag
\brief s1_drag is a tool that make user can be allowed to drag.

Attention: You should attach this script on GameObject that you want to drag.
*/

[RequireComponent (typeof(BoxCollider))]

public class s1_drag:MonoBehaviour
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
		// Hides the arrow first so it is not seen jumping while it is moved and its effect is
		// swapped.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		// Stops any running tween on the arrow so an old motion does not fight the new effect.
		iTween.Stop (GameObject.Find ("Arrow"));
		// Only one arrow effect should stay on the arrow, so any down or left effect already there
		// is removed before a new one is added.
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());	
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());	
		}
		// The position is local, so pX and pY are read in the arrow's parent space, not in world
		// space.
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
	//Place the sprites while dragging.
	void place_sprites(string first_object,string second_object)
	{
		// The sprite counts as placed once its centre is within 0.4 units of the outline on both
		// axes, an 0.8 by 0.8 box: for an outline at (2, 1), any x in (1.6, 2.4) and y in (0.6,
		// 1.4) will do.
		if (GameObject.Find (first_object).transform.position.x > GameObject.Find (second_object).transform.position.x - 0.4f) {
			if (GameObject.Find (first_object).transform.position.y > GameObject.Find (second_object).transform.position.y - 0.4f) {
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + 0.4f) {
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + 0.4f) {
						//Destroy the instruction that you have done.
						Destroy (GameObject.Find (first_object).GetComponent<s1_drag>());
						// Removing the drag script and collider stops further mouse events, so a
						// placed sprite can be placed only once.
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider>());
						// The dragged sprite is hidden and the outline made fully visible, so the
						// outline stands in for the placed sprite.
						GameObject.Find (first_object).GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						GameObject.Find (second_object).GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						// Parenting to "tray" makes the placed outline follow the tray from now
						// on.
						GameObject.Find (second_object).transform.parent = GameObject.Find ("tray").transform;
						//Star shines and make a sound.
						if (second_object == "item1a")
						{
							iTween.RotateTo (GameObject.Find ("item1a"), iTween.Hash ("z", 90f, "speed", 15f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
							// Random.Range with ints leaves out the top value, so this picks
							// random7 to random9.
							GameObject.Find("random"+Random.Range(7,10)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "item2a")
						{
							iTween.RotateTo (GameObject.Find ("item2a"), iTween.Hash ("z", 270f, "speed", 15f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
							// Picks random1 to random5; the top value 6 is never chosen.
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
					}
				}
			}
		}
	}
	//Mouse down.
	void OnMouseDown()
	{
		//Keep the offset position of the sprite.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		//Bring the sprite to the front while mouse down 
		if (transform.tag == "items") {
			// Each item has a matching outline named with an "a" added, for example "item1" and
			// "item1a".
			string outline=transform.name + "a";
			// The idle tween is paused so it does not pull the sprite away while it is dragged;
			// the mouse-up handler resumes it.
			iTween.Pause(gameObject);
			// Order 20 draws the dragged sprite above the others; the saved sort_ord is put back
			// on mouse up.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			// The outline is shown at half alpha as a hint while the item is held.
			GameObject.Find(outline).GetComponent <tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
			}
		//Bring the sprite to the front while mouse down 
		if (transform.tag == "others") {
			iTween.Pause(gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			// Points the arrow at the drop area that the drag handler checks for "others" sprites.
			downArrow(3.04f,-2.42f);
			}
		if (ActionDownEvent != null)
			ActionDownEvent();
	}
	//Mouse dragging 
	void OnMouseDrag()
	{
		// screenPoint is never set here, so its z stays 0 when the mouse position is turned into a
		// world point.
		Vector3 mousePoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 newPosition = Camera.main.ScreenToWorldPoint (mousePoint) + offset;		
		// z is forced to 0 so the sprite stays on the 2D plane.
		gameObject.transform.position = new Vector3 (newPosition.x, newPosition.y, 0);
		if (transform.tag == "items") {
			place_sprites(transform.name,transform.name + "a");
		}
		if (transform.tag == "others") {
			// Drop area for "others" sprites: x between 1.52 and 4.55 and y between -3.31 and
			// -1.54, in world space.
			if (gameObject.transform.position.x > 1.52f) {
				if (gameObject.transform.position.y > -3.31f) {
					if (gameObject.transform.position.x < 4.55f) {
						if (gameObject.transform.position.y < -1.54f) {
							Destroy (gameObject.GetComponent<s1_drag>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							iTween.Pause (gameObject);
							GameObject.Find("Arrow").GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
							gameObject.transform.parent = GameObject.Find ("tray").transform;
							//Rotate the sprite randomly and turn around to the center. 
							GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
							// Picks random1 to random9, as the int top value is left out.
							GameObject.Find("random"+Random.Range(1,10)).GetComponent<AudioSource>().Play();
							// Placed at a fixed spot inside the tray before the tweens run, so
							// every drop starts from the same point.
							gameObject.transform.localPosition = new Vector3(0.14f,1.8f);
							// 1080 degrees is three full turns.
							iTween.RotateTo(gameObject,iTween.Hash("z",1080f,"islocal",true,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.MoveTo(gameObject,iTween.Hash("x",0.31f,"y",Random.Range(0.52f,-0.42f),"islocal",true,"time",1.0f,"easetype",iTween.EaseType.easeOutBounce));
						}
					}
				}
			}
		}
		// Listeners are told only after the placement checks, so they see the sprite's new
		// position.
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}
	//Mouse up
	void OnMouseUp()
	{	
		// A handled drop has destroyed this script before the release, so this resets only a sprite
		// that missed.
		Cursor.visible = true;
		if (transform.tag == "items") {
			string outline=transform.name + "a";
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// A drop that misses sends the sprite back to where it stood when Start ran.
			gameObject.transform.position = pos;
			// Hides the hint outline again; a placed outline had already become fully visible.
			GameObject.Find(outline).GetComponent <tk2dSprite>().color = new Color(1, 1, 1, 0f);
			}
		if (transform.tag == "others") {
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			gameObject.transform.position = pos;
			// Hides the arrow shown on mouse down.
			GameObject.Find("Arrow").GetComponent <tk2dSprite>().color = new Color(1, 1, 1, 0);
			}
		if (ActionUpEvent != null)
			ActionUpEvent();
	}


}
