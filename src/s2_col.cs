using UnityEngine;
//!\class s2_col
//!\brief s2_col is a class which use to determine collision.
//!This class let you set that the sprite can be put in correct panel.
public class s2_col : MonoBehaviour {
	//Count how many number that you put in the correct position.
	int check;
	//Whether the completion of all sprites has been handled.
	bool all;

	//Initial the variable you expected.
	void Start () {
		// check counts finished wings; Update acts once it reaches 4.
		check = 0;
		all = false;
	}

	//Collision detect.
	void OnTriggerStay(Collider other)
	{
		//Print the sprite object name.
		Debug.Log (gameObject.name);
		//Determine whether the sprite object equals to object label.
		if (other.transform.tag == "wing1") {
			// While the part stays on its target, each physics step moves 0.005 alpha from the
			// part to its outline, so a full fade takes about 200 steps.
			if (GameObject.Find("part1").GetComponent <tk2dSprite>().color.a > 0) {
				GameObject.Find ("part1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part1").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("part1a").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part1a").GetComponent<tk2dSprite>().color.a + 0.005f);
				}
			//Star shine and make a sound after that sprite put in correct position.
			else{
				// This branch runs once alpha reaches 0 or less; it disables the part's collider at
				// once, so the trigger stops and check goes up once for this wing.
				check++;
				GameObject.Find ("Arrow5").GetComponent <tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("part1").GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("part1").GetComponent<BoxCollider>());
				Destroy(GameObject.Find("part1").GetComponent<Rigidbody>());
				GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
				// Picks voice1 to voice4, since the int top value is left out.
				GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			}
		} else if (other.transform.tag == "wing2") {
			// Same fade and finish as wing1, for part2.
			if (GameObject.Find("part2").GetComponent <tk2dSprite>().color.a > 0) {
				GameObject.Find ("part2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part2").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("part2a").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part2a").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
			//Star shine and make a sound after that sprite put in correct position.
			else{
				check++;
				GameObject.Find ("Arrow6").GetComponent <tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("part2").GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("part2").GetComponent<BoxCollider>());
				Destroy(GameObject.Find("part2").GetComponent<Rigidbody>());
				GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			}		
		} else  if (other.transform.tag == "wing3") {
			// Same fade and finish as wing1, for part3.
			if (GameObject.Find("part3").GetComponent <tk2dSprite>().color.a > 0) {
				GameObject.Find ("part3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part3").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("part3a").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part3a").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
			//Star shine and make a sound after that sprite put in correct position.
			else{
				check++;
				GameObject.Find ("Arrow7").GetComponent <tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("part3").GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("part3").GetComponent<BoxCollider>());
				Destroy(GameObject.Find("part3").GetComponent<Rigidbody>());
				GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
				GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			}		
		} else if (other.transform.tag == "wing4") {
			// Same fade and finish as wing1, for part4.
			if (GameObject.Find("part4").GetComponent <tk2dSprite>().color.a > 0) {
				GameObject.Find ("part4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part4").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find ("part4a").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find ("part4a").GetComponent<tk2dSprite>().color.a + 0.005f);
			}
			//Star shine and make a sound after that sprite put in correct position.
			else{
				check++;
				GameObject.Find ("Arrow8").GetComponent <tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("part4").GetComponent<BoxCollider>().enabled = false;
				Destroy(GameObject.Find("part4").GetComponent<BoxCollider>());
				Destroy(GameObject.Find("part4").GetComponent<Rigidbody>());
				GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("voice"+Random.Range(1,5)).GetComponent<AudioSource>().Play();
			}		
		}
	}
	
	// Update is called once per frame.
	void Update () 
	{
		//Determine whether all sprites have been put in correct position.
		if (check == 4 && all == false) {
			//Let the fan object take the brush out and stop the brush effect.
			GameObject.Find("s2_fan").GetComponent<s2_fan>().brush_out();
			// Run just once, guarded by all, so brush_out is not called again each frame.
			Destroy(GameObject.Find("brush").GetComponent<ButtonEffect>());
			//Mark the completion as handled.
			all = true;
		}

	}
}
