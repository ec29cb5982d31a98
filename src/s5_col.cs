/*
 * When waste enters the dustbin's trigger, the bin lid flips open and back and the waste is
 * parented into the bin and dropped inside with effects. Its drag script and collider are then
 * removed. Update watches the bin's child count and calls s5_waste once the count reaches 11.
 */
using UnityEngine;
using System;

public class s5_col : MonoBehaviour {
	bool all=false;
	void Start () {
		all = false;
	}
	void OnTriggerEnter (Collider other) {
		Debug.Log(gameObject.name);
		if(transform.name=="dustbin"){
			if(other.tag=="waste"){
				// The lid's rise calls down on this object when it ends, which brings the lid back
				// to local y 0.84. The 1080 degree spin, three full turns, runs over the same 0.6
				// s.
				iTween.MoveTo(GameObject.Find("cover"),iTween.Hash("X",0f,"y",1.49f,"islocal",true,"time",0.6f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","down","oncompletetarget",gameObject));
				iTween.RotateTo(GameObject.Find("cover"),iTween.Hash("z",1080f,"islocal",true,"time",0.6f,"easeType",iTween.EaseType.linear));
				iTween.ShakePosition(GameObject.Find("dustbin"),iTween.Hash("X",0.02f,"y",0.02f,"islocal",true,"time",0.6f,"easeType",iTween.EaseType.linear));
				// After parenting, the positions below are relative to the bin: the waste starts
				// at local y 1.08 and bounces down to 0.34, drawn at order 4.
				other.transform.parent=GameObject.Find("dustbin").transform;
				other.transform.localPosition=new Vector3(-0.02f,1.08f,0);
				other.GetComponent<tk2dSprite>().SortingOrder=4;
				iTween.MoveTo(other.gameObject,iTween.Hash("X",-0.02f,"y",0.34f,"islocal",true,"time",0.8f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","null","oncompletetarget",gameObject));
				GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("random"+UnityEngine.Random.Range(1,10)).GetComponent<AudioSource>().Play();
				GameObject.Find("voice"+UnityEngine.Random.Range(1,5)).GetComponent<AudioSource>().Play();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
				// Removing s5_drag and the collider ends further drags and triggers for this
				// waste, and its OnMouseUp no longer returns it to its start.
				Destroy(other.GetComponent<s5_drag>());
				Destroy(other.GetComponent<BoxCollider>());
			}
		}
	}
	void down(){
		iTween.MoveTo(GameObject.Find("cover"),iTween.Hash("X",0f,"y",.84f,"islocal",true,"time",0.6f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","null","oncompletetarget",gameObject));

	}
	void Update () {
		// childCount counts every child of dustbin, including any it had before waste arrived. all
		// keeps show_next from being called again on later frames.
		if (GameObject.Find ("dustbin").transform.childCount == 11 && !all) {
			GameObject.Find("s5_waste").GetComponent<s5_waste>().show_next();
			all = true;
		}
	}
}
