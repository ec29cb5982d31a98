/*
 * Rubs stains away. While a named tool overlaps a stain trigger, the stain fades a little each
 * physics step. When it is gone, its collider and rigidbody are removed and effects play. tool1
 * handles stains 1 to 3 and counts them in check, tool4 handles stains 6 to 8 and counts them in
 * check_again, and tool2 and tool3 each handle one stain and call s6_washing directly. Update
 * turns a count of 3 into a single call of clean1 or clean4.
 */
using UnityEngine;
using System;

public class s6_col : MonoBehaviour {
	/// <summary>
	/// Finished tool1 stains; only the tool1 branch raises it.
	/// </summary>
	int check;
	/// <summary>
	/// Finished tool4 stains; only the tool4 branch raises it. An object has one name, so at most
	/// one of the two counters grows on it, and sharing all between the two checks in Update never
	/// blocks the other call.
	/// </summary>
	int check_again;
	/// <summary>
	/// Set once the clean call has fired, so it fires once. Each tool has its own s6_col.
	/// </summary>
	bool all;
	
	void Start () {
		all = false;
		check = 0;
		check_again = 0;
	}
	/// <summary>
	/// Trigger stay is reported on every physics step while the overlap lasts, so the fade speed
	/// follows the physics step count, not the frame count. The outer test is on this object's name
	/// and the inner one on the other collider's tag. A pairing not listed does nothing.
	/// </summary>
	void OnTriggerStay (Collider other) {
		Debug.Log(gameObject.name);
		if(transform.name=="tool1"){
			if(other.tag=="try1"){
				// Each step keeps the alpha and sets red, green and blue to 1. From full alpha,
				// 0.005 per step takes about 200 steps. The alpha can end slightly below 0, and
				// the else takes that too, since the test is strictly greater than 0.
				if(GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					// The else runs only once per stain because its collider is disabled at once,
					// ending the trigger contact before the next physics step of the frame.
					check++;
					// The arrow hidden for each stain is set here: stain1 hides Arrow2, stain2
					// Arrow1, stain5 Arrow4 and stain4 Arrow5, while stains 3, 6, 7 and 8 hide the
					// arrow of the same number.
					GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain1").GetComponent<BoxCollider>().enabled = false;
					// Destroy removes the collider and the rigidbody at the end of the frame; the
					// stain sprite itself stays, at zero or lower alpha.
					Destroy(GameObject.Find("stain1").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain1").GetComponent<Rigidbody>());
					// stars1 plays for tool1 and tool3 and stars2 for tool2 and tool4.
					// Random.Range(1,10) picks one of random1 to random9, and the voice line one
					// of voice1 to voice4.
					GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
			if(other.tag=="try2"){
				if(GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					check++;
					GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain2").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain2").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain2").GetComponent<Rigidbody>());
					GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
			if(other.tag=="try3"){
				if(GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					check++;
					GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain3").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain3").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain3").GetComponent<Rigidbody>());
					GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
		}
		if(transform.name=="tool2"){
			if(other.tag=="try5"){
				if(GameObject.Find("stain5").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain5").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain5").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain5").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain5").GetComponent<Rigidbody>());
					GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
					// tool2 and tool3 each clear one stain, so they call s6_washing at once
					// instead of counting.
					GameObject.Find("s6_washing").GetComponent<s6_washing>().clean2();
				}
			}
		}
		if(transform.name=="tool3"){
			if(other.tag=="try4"){
				if(GameObject.Find("stain4").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain4").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain4").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain4").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain4").GetComponent<Rigidbody>());
					GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
					GameObject.Find("s6_washing").GetComponent<s6_washing>().clean3();
				}
			}
		}
		if(transform.name=="tool4"){
			if(other.tag=="try6"){
				if(GameObject.Find("stain6").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain6").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					check_again++;
					GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain6").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain6").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain6").GetComponent<Rigidbody>());
					GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
			if(other.tag=="try7"){
				if(GameObject.Find("stain7").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain7").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					check_again++;
					GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain7").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain7").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain7").GetComponent<Rigidbody>());
					GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
			if(other.tag=="try8"){
				if(GameObject.Find("stain8").GetComponent<tk2dSprite>().color.a>0){
					GameObject.Find("stain8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("stain8").GetComponent<tk2dSprite>().color.a-.005f);
				}
				else{
					check_again++;
					GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
					GameObject.Find("stain8").GetComponent<BoxCollider>().enabled = false;
					Destroy(GameObject.Find("stain8").GetComponent<BoxCollider>());
					Destroy(GameObject.Find("stain8").GetComponent<Rigidbody>());
					GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
					GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				}
			}
		}
	}
	void Update () {
		// Checked every frame: once check reaches 3, all three tool1 stains are done and clean1 is
		// called. all then stays true for this object.
		if(check==3 && !all){
			GameObject.Find("s6_washing").GetComponent<s6_washing>().clean1();
			all=true;
		}
		// tool4 gets a new s6_col, whose all is still false, so clean4 fires after clean1.
		if(check_again==3 && !all){
			GameObject.Find("s6_washing").GetComponent<s6_washing>().clean4();
			all=true;
			Debug.Log(all);
		}
	}
}
