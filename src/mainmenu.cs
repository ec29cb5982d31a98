/*
 * Runs the main-menu intro as a chain of iTween completion callbacks. Start resets the shared s1
 * value, starts the background music and slides the title in. When the slide finishes, wheels
 * starts the looping wheel spins, the title pulse and the button entries. When the rate button
 * arrives, effect_btns starts the idle up-and-down bob of both buttons. play and rate are button
 * handlers that load scene 1 or show the rating prompt.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GameManager.Instance.s1 = 0;
		Screen.fullScreen = false;

		// Checking isPlaying first means a source that is already playing is not restarted from
		// the beginning.
		if(!GameObject.Find ("bg_sound").GetComponent<AudioSource>().isPlaying) {
			GameObject.Find ("bg_sound").GetComponent<AudioSource> ().Play ();
		}
		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("x", -2.49f, "y", 0.55f, "time", 1f,"easetype", iTween.EaseType.easeInOutSine,"oncomplete","wheels","oncompletetarget",this.gameObject));
	}
	void wheels(){
		iTween.RotateTo (GameObject.Find ("wheel1"), iTween.Hash ("z", 1080f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("wheel2"), iTween.Hash ("z", -1080f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));

		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.1,"y",1.1f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));

		iTween.MoveTo (GameObject.Find ("play"), iTween.Hash ("x",  1.88f, "y", -0.71f,"islocal",true, "time", 1f,"easetype", iTween.EaseType.easeInOutElastic));
		iTween.MoveTo (GameObject.Find ("rate"), iTween.Hash ("x", 0.38f , "y", -2.04f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.easeInOutElastic,"oncomplete","effect_btns","oncompletetarget",this.gameObject));
	}
	void effect_btns(){
		iTween.MoveTo (GameObject.Find ("play"), iTween.Hash ( "y", -0.78f,"islocal",true, "time", 1f,"easetype", iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("rate"), iTween.Hash ("y", -1.9f, "islocal", true,"time", 1f,"easetype", iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));
	}
	void play(){
		Application.LoadLevel (1);
	}
	void rate(){
		TsAdsManager.RateUs ();
	}
	// Update is called once per frame
	void Update () {
		// This is reapplied every frame, so the screen stays locked to landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
