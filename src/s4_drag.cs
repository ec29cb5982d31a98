/*
 * Lets the player drag a tool sprite and drop it on its outline, the object whose name is the
 * tool's name with "a" appended. On press the tool is drawn above other sprites and its outline is
 * shown faintly. Each drag step checks whether the tool lies within 0.4 world units of the outline
 * on both axes. A match hides the tool, removes its drag script and collider, and animates the
 * outline into place with effects. Releasing without a match sends the tool back to where Start
 * found it.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class s4_drag : MonoBehaviour {
	
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// World position recorded once in Start, so motion after Start does not change it; OnMouseUp
	/// snaps a tools object back here.
	/// </summary>
	public Vector3 pos;
	/// <summary>
	/// Sorting order recorded in Start and restored on release, undoing the 20 set while the tool
	/// is held.
	/// </summary>
	public int sort_ord;
	
	/// <summary>
	/// These are raised after the built-in handling of press, drag and release for every tag. Each
	/// is checked for null because an event with no subscribers is null.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Resets the object named Arrow and restarts it as a down-pointing effect at local (pX, pY).
	/// It hides the sprite, stops its tweens, removes either arrow effect it carries, moves it,
	/// adds a new DownArrowEffect and makes it opaque again. The Vector2 becomes a Vector3 with z
	/// 0.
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
	/// <summary>
	/// Called on each drag step with the tool's name and its outline's name, and both objects are
	/// looked up by name at every access. When the tool is close enough, the tool is retired and
	/// the outline takes its final pose. Any outline gets the hide, show and reparent steps, but
	/// only part1a to part6a get the tween and effects, each with its own end angle.
	/// </summary>
	void place_sprites(string first_object,string second_object){
		// The four strict tests form an open square of half-width 0.4 around the outline. With the
		// outline at (2, 1), a tool at (2.3, 0.7) passes, since 1.6 < 2.3 < 2.4 and 0.6 < 0.7 <
		// 1.4. A tool at (2.4, 1) fails because 2.4 is not below 2.4.
		if (GameObject.Find (first_object).transform.position.x > GameObject.Find (second_object).transform.position.x - .4f) {
			if (GameObject.Find (first_object).transform.position.y > GameObject.Find (second_object).transform.position.y - .4f) {
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + .4f) {
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + .4f) {
						// With this component and the collider gone, the object gets no more mouse
						// events, so OnMouseUp never sends it back to pos or hides the outline
						// again. Destroy takes effect at the end of the frame, so the current
						// OnMouseDrag still finishes and raises ActionMoveEvent.
						Destroy(GameObject.Find(first_object).GetComponent<s4_drag>());
						Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
						// Assigning transform.parent keeps the outline's world position; only its
						// place in the hierarchy changes.
						GameObject.Find(second_object).transform.parent=GameObject.Find("new").transform;
						if(second_object=="part1a"){
							// Scale tweens to 1 on x and y only, since z is not in the hash, over
							// 1 s; the rotation to the part's z angle takes 0.8 s.
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",81.9f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							// Random.Range with int arguments excludes the upper bound, so this
							// plays one of random1 to random5 and the next line one of voice1 to
							// voice4.
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
						if(second_object=="part2a"){
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",284f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
						if(second_object=="part3a"){
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",278f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
						if(second_object=="part4a"){
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",65f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
						if(second_object=="part5a"){
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",296f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
						if(second_object=="part6a"){
							iTween.ScaleTo(GameObject.Find(second_object),iTween.Hash("x",1f,"y",1f,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
							iTween.RotateTo(GameObject.Find(second_object),iTween.Hash("z",88f,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce));
							GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
							GameObject.Find("random"+UnityEngine.Random.Range(1,6)).GetComponent<AudioSource>().Play();
							GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
						}
					}
				}
			}
		}
	}
	
	void OnMouseDown () {
		// offset holds the gap between the object and the pointer, so the grab point stays under
		// the pointer instead of the pivot jumping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (transform.tag == "tools") {
			string outline = transform.name + "a";
			// Any iTween running on the tool is paused while it is held; OnMouseUp resumes it.
			iTween.Pause(gameObject);
			// Order 20 draws the held tool above sprites with a lower order while it is dragged.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 20;
			// Half alpha shows where the tool belongs. OnMouseUp hides it again, and a successful
			// placement makes it fully opaque.
			GameObject.Find (outline).GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, .5f);
		}
		if(ActionDownEvent != null) ActionDownEvent();
	}
	
	void OnMouseDrag () {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is pinned to 0 so the tool stays in the scene's plane, whatever depth
		// ScreenToWorldPoint returns.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		if (transform.tag == "tools") {
			// The check runs on every drag step, so placement happens as soon as the tool enters
			// the square, without waiting for release.
			place_sprites (transform.name, transform.name + "a");
		}
		if(ActionMoveEvent != null) ActionMoveEvent();
	}
	
	void OnMouseUp () {
		Cursor.visible = true;
		if (transform.tag == "tools") {
			string outline = transform.name + "a";
			iTween.Resume(gameObject);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = sort_ord;
			// A drop that missed the outline is undone by returning to the Start position.
			gameObject.transform.position = pos;
			GameObject.Find (outline).GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		}
		if(ActionUpEvent != null) ActionUpEvent();
	}
}
