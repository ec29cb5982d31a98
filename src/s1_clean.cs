/*
 * Drives a cleaning scene in which eight items are dragged until the tray holds eight children. An
 * arrow then points at the exhaust button and a random voice line plays. The shared
 * GameManager.Instance.s1 value picks the start state: 1 jumps to the clock step, 2 jumps to the
 * tray2 step, and any other value runs the tray slide-in and the dragging. check_all keeps that
 * completion from firing more than once.
 */
using UnityEngine;

public class s1_clean : MonoBehaviour {

	public GameObject dummy;
	public GameObject collect;

	bool check_all;


	/// <summary>
	/// Rebuilds Arrow1 as a fresh pointer at (pX, pY). It hides the sprite, stops its tweens and
	/// removes any arrow effect before adding a new LeftArrowEffect and making the sprite opaque
	/// again.
	/// </summary>
	public void leftArrow(float pX,float pY){
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		iTween.Stop (GameObject.Find("Arrow1"));
		if(GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow1").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("Arrow1").AddComponent<LeftArrowEffect>();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// Does the same reset as leftArrow, but for Arrow2 and ending with a DownArrowEffect.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		iTween.Stop (GameObject.Find("Arrow2"));
		if(GameObject.Find ("Arrow2").GetComponent<DownArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow2").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect>() != null){
			Destroy(GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow2").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("Arrow2").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color(1f,1f,1f,1f);
	}
	void Start () {
		check_all = false;
		GameObject.Find ("letsplay").GetComponent<AudioSource>().Play();
		GameObject.Find ("fanooos").transform.Rotate (new Vector3(0,0,2f));

		//speed
		iTween.RotateTo (GameObject.Find ("fanooos"), iTween.Hash ("z", -2f, "loopType", iTween.LoopType.pingPong,"speed",8f,"easeType",iTween.EaseType.linear));


		// With s1 = 1 the tray step counts as done, so only the clock button is enabled. check_all
		// is set so that Update does not run its completion block.
		if (GameManager.Instance.s1 == 1) {
			leftArrow (2.54f, 1.4f);
			GameObject.Find ("clock").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("exhaust").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("tray2").GetComponent<tk2dButton> ().enabled = false;

			check_all = true;
			iTween.Stop (GameObject.Find ("tray"));
			dummy.SetActive (true);
			collect.SetActive (false);
		} else {
			GameObject.Find ("exhaust").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("clock").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("tray2").GetComponent<tk2dButton> ().enabled = false;
			// drag_items fires when this 1-second slide ends, so the items become draggable only
			// after the tray is in place.
			iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", 3.02f, "y", -2.67f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce,"oncomplete","drag_items","oncompletetarget",this.gameObject));
		}
		// With s1 = 2 the else branch above has already started the tray slide. iTween.Stop below
		// cancels it, and s1 is reset to 0 so the next load starts normally.
		if (GameManager.Instance.s1 == 2) {
			GameManager.Instance.s1 = 0;
			downArrow(1.77f, 0.08f);
			GameObject.Find ("clock").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("exhaust").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("tray2").GetComponent<tk2dButton> ().enabled = true;
			check_all = true;
			iTween.Stop (GameObject.Find ("tray"));
			dummy.SetActive (true);
			collect.SetActive (false);
		}
	}
	void drag_items(){

		// Each of item1 to item8 gets a looping elastic squash (x 1.1, y 0.95) and then its own
		// s1_drag component.
		for (int i = 1; i <= 8; i++) {
			iTween.ScaleTo (GameObject.Find ("item" + i), iTween.Hash ("x", 1.1f , "y", 0.95f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "loopType",iTween.LoopType.pingPong));
		}
		for (int j = 1; j <= 8; j++) {
			GameObject.Find ("item"+j).AddComponent<s1_drag>();
		}

	}

	void tap_fan(){
		GameObject.Find ("exhaust").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		// Of the three tap handlers, only this one, which goes to scene 2, also requests an
		// interstitial ad.
		Application.LoadLevel (2);
		showad ();
	}
	void tap_clock(){
		GameObject.Find ("clock").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		Application.LoadLevel (3);
	}
	void tap_tray(){
		GameObject.Find ("tray2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f,0f);
		Application.LoadLevel (4);
	}
	public void showad(){
		TsAdsManager.ShowAdmobInterstitial ();

	}
	void next(){

	}


	// Update is called once per frame
	void Update () {
		// Completion means the tray has exactly eight child transforms. Random.Range(1,5) with
		// ints excludes 5, so one of voice1 to voice4 plays.
		if(GameObject.Find ("tray").transform.childCount == 8 && !check_all){
			leftArrow(-2.25f,1.29f);
			GameObject.Find ("exhaust").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			check_all = true;
		}
	}
}
