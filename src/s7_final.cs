/*
 * Drives the final screen. Start slides home, replay and rate in on staggered delays, moves and
 * spins the end object with particles and sound, and calls TsAdsManager.ShowChartboost. Once rate
 * lands, effect_btns makes all three buttons bob without end. home, replay and rate load scene 0,
 * load scene 1 or call TsAdsManager.RateUs.
 */
using UnityEngine;

public class s7_final : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.MoveTo(GameObject.Find("home")  , iTween.Hash("x",0f, "y", -1.6f, "islocal", true,"delay",0.1f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("replay")  , iTween.Hash("x",-1.73f, "y", -2.14f, "islocal", true,"delay",0.5f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce));
		// rate starts last, at 0.9 seconds, and lands at 1.7 seconds. That is after home (0.9) and
		// replay (1.3), so the bobbing starts only once all three have arrived.
		iTween.MoveTo(GameObject.Find("rate")  , iTween.Hash("x",1.79f, "y", -2.14f, "islocal", true,"delay",0.9f, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce,  "oncomplete", "effect_btns", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("end")  , iTween.Hash("x", 0.55f, "y", 3.62f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "play_it", "oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("end")  , iTween.Hash("z",1400f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("end_scene").GetComponent<ParticleSystem>().Play (); 
		GameObject.Find ("end_sound").GetComponent<AudioSource>().Play (); 
		TsAdsManager.ShowChartboost();
	
	}
	void effect_btns(){
		// pingPong moves each button between its landed y and the target y and back; for example,
		// home moves between -1.6 and -1.4.
		iTween.MoveTo(GameObject.Find("home")  , iTween.Hash("y", -1.4f,  "islocal", true,"delay",0.1f, "time", 1.0f, "easetype", iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("replay")  , iTween.Hash("y", -2.0f, "islocal", true,"delay",0.2f, "time", 1.0f, "easetype", iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("rate")  , iTween.Hash("y", -2.0f, "islocal", true,"delay",0.3f, "time", 1.0f, "easetype", iTween.EaseType.easeOutSine,"looptype",iTween.LoopType.pingPong));

	}
	void play_it(){
		GameObject.Find ("end_stars").GetComponent<ParticleSystem>().Play (); 
		GameObject.Find ("end_scene").GetComponent<ParticleSystem>().Stop (); 
	}

	void home(){
		Application.LoadLevel(0);
	}
	void replay(){
		Application.LoadLevel(1);
	}
	void rate(){
		TsAdsManager.RateUs ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
