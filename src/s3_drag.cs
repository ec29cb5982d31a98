using UnityEngine;

/*!
\class s3_drag
\brief s3_drag is a tool that make user can be allowed to drag.

Attention: You should attach this script on GameObject that you want to drag.
*/

[RequireComponent (typeof(BoxCollider))]

public class s3_drag:MonoBehaviour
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
		// Hides the arrow, stops its tween and removes any old effect before moving it and adding
		// a fresh down effect.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());	
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());	
		}
		// The position is local to the arrow's parent.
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
		// The part counts as placed once its centre is within 0.4 units of its outline on both
		// axes, an 0.8 by 0.8 box.
		if (GameObject.Find (first_object).transform.position.x > GameObject.Find (second_object).transform.position.x - 0.4f) {
			if (GameObject.Find (first_object).transform.position.y > GameObject.Find (second_object).transform.position.y - 0.4f) {
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + 0.4f) {
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + 0.4f) {
						//Destroy the instruction that you have done.
						Destroy (GameObject.Find (first_object).GetComponent<s3_drag>());
						// Removing the drag script and collider ends all input on the part, so it
						// can be placed only once.
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider>());
						GameObject.Find (first_object).GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						GameObject.Find (second_object).GetComponent <tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						// The placed outline is moved under "new", so it follows that object from
						// now on.
						GameObject.Find (second_object).transform.parent = GameObject.Find ("new").transform;
						//Rotary the sprite and switch to correct size, star shine and make a sound while sprite has been put in correct position.
						if (second_object == "part1a")
						{
							// Grows the outline to scale 1 and spins it three full turns (1080
							// degrees); each of the six parts gets the same effect.
							iTween.ScaleTo (GameObject.Find ("part1a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part1a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							// Picks random1 to random5, since the int top value is left out.
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "part2a")
						{
							iTween.ScaleTo (GameObject.Find ("part2a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part2a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "part3a")
						{
							iTween.ScaleTo (GameObject.Find ("part3a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part3a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "part4a")
						{
							iTween.ScaleTo (GameObject.Find ("part4a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part4a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "part5a")
						{
							iTween.ScaleTo (GameObject.Find ("part5a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part5a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+Random.Range(1,6)).GetComponent<AudioSource>().Play();
						}
						if (second_object == "part6a")
						{
							iTween.ScaleTo (GameObject.Find ("part6a"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce));
							iTween.RotateTo (GameObject.Find ("part6a"), iTween.Hash ("z", 1080f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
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
		if (transform.tag == "parts") {
			// Each part has a matching outline named with an "a" added, for example "part1" and
			// "part1a".
			string outline=transform.name + "a";
			iTween.Pause(gameObject);
			// Order 20 draws the held part above the others; sort_ord is put back on mouse up.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			// The outline is shown at half alpha as a hint while the part is held.
			GameObject.Find(outline).GetComponent <tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
			}
		if (ActionDownEvent != null)
			ActionDownEvent();
	}
	//Mouse dragging 
	void OnMouseDrag()
	{
		Vector3 mousePoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 newPosition = Camera.main.ScreenToWorldPoint (mousePoint) + offset;		
		// The placement check runs on every drag step, so a part snaps as soon as it enters the
		// box, without waiting for the release.
		gameObject.transform.position = new Vector3 (newPosition.x, newPosition.y, 0);
		if (transform.tag == "parts") {
			place_sprites(transform.name,transform.name + "a");
		}
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}
	//Mouse up
	void OnMouseUp()
	{	
		Cursor.visible = true;
		if (transform.tag == "parts") {
			string outline=transform.name + "a";
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = sort_ord;
			// A part that was not placed goes back to where it stood at Start.
			gameObject.transform.position = pos;
			GameObject.Find(outline).GetComponent <tk2dSprite>().color = new Color(1, 1, 1, 0f);
			}
		if (ActionUpEvent != null)
			ActionUpEvent();
	}


}
