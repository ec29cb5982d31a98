/*
 * Runs a scene in which four tools are armed one at a time. Start slides the dialog in, and its
 * tween completion calls drag_tools. drag_tools arms tool1, dims the other tools to half alpha and
 * places arrow sprites. Each public cleanN strips tool N, bounces it into a column at local x 0,
 * adds the drag components to tool N+1 and moves the arrows, so the tools are armed in order 1 to
 * 4. clean4 slides the dialog out and chains into shw_nxt, which plays the closing effects. No
 * fields are kept: every step finds its objects by name, so those scene names must match exactly.
 */
using UnityEngine;

public class s6_washing : MonoBehaviour {

	
	/// <summary>
	/// Resets Arrow1. It hides the arrow, stops its tweens and removes any DownArrowEffect or
	/// LeftArrowEffect, so the arrow does not gather a second effect on each call. It then moves
	/// the arrow to local (pX, pY), attaches DownArrowEffect and shows it at full alpha. Destroy
	/// only takes effect at the end of the frame, so the old effect still exists during this frame.
	/// If no active Arrow1 exists, Find returns null and the first line throws.
	/// </summary>
	public void downArrow1(float pX,float pY) {
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow1"));
		if(GameObject.Find ("Arrow1").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow1").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow1").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow1").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow1").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow2.
	/// </summary>
	public void downArrow2(float pX,float pY) {
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow2"));
		if(GameObject.Find ("Arrow2").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow2").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow2").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow2").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow2").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow3.
	/// </summary>
	public void downArrow3(float pX,float pY) {
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow3"));
		if(GameObject.Find ("Arrow3").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow3").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow3").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow3").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow3").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow3").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow4.
	/// </summary>
	public void downArrow4(float pX,float pY) {
		GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow4"));
		if(GameObject.Find ("Arrow4").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow4").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow4").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow4").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow4").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow4").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same cleanup as the down variants, but it attaches LeftArrowEffect instead. Both effect
	/// types are removed first, so one arrow can change effect between calls.
	/// </summary>
	public void leftArrow5(float pX,float pY) {
		GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow5"));
		if(GameObject.Find ("Arrow5").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow5").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow5").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow5").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow5").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow5").AddComponent<LeftArrowEffect>();
		GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow6.
	/// </summary>
	public void downArrow6(float pX,float pY) {
		GameObject.Find ("Arrow6").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow6"));
		if(GameObject.Find ("Arrow6").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow6").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow6").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow6").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow6").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow6").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow6").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow7.
	/// </summary>
	public void downArrow7(float pX,float pY) {
		GameObject.Find ("Arrow7").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow7"));
		if(GameObject.Find ("Arrow7").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow7").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow7").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow7").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow7").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow7").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow7").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}

	/// <summary>
	/// Same sequence as downArrow1, applied to Arrow8.
	/// </summary>
	public void downArrow8(float pX,float pY) {
		GameObject.Find ("Arrow8").GetComponent<tk2dSprite> ().color=new Color (1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow8"));
		if(GameObject.Find ("Arrow8").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow8").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find ("Arrow8").GetComponent<LeftArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow8").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow8").transform.localPosition = new Vector2(pX, pY);
		GameObject.Find ("Arrow8").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow8").GetComponent<tk2dSprite> ().color=new Color (1,1,1,1);
	}
	// Use this for initialization
	void Start () {

		// Slides the dialog to local (-5.13, 2.36) over 1 second. iTween then calls drag_tools on
		// this object by name, so renaming that method breaks the chain and no tool is ever armed.
		iTween.MoveTo(GameObject.Find("dialog")  , iTween.Hash("x", -5.13f, "y", 2.36f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutElastic, "oncomplete", "drag_tools", "oncompletetarget", gameObject));
	
	}
	/// <summary>
	/// Adds s6_drag, ScaleBtnEffect and s6_col to tool1 only. Tools 2 to 4 get these components
	/// later, each from the cleanN call before it.
	/// </summary>
	void drag_tools(){

		GameObject.Find ("tool1").AddComponent<s6_drag>();
		GameObject.Find ("tool1").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool1").AddComponent<s6_col>();

		// i runs 2, 3, 4, so each tool that is not yet armed is drawn at alpha 0.5.
		for(int i=2;i<=4;i++){
			GameObject.Find("tool"+i).GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,0.5f);
		}
		// Places Arrow1 to Arrow3 at fixed local positions for the tool1 stage.
		downArrow1 (-2.75f ,4.21f );
		downArrow2 (-1.89f, 3.06f);
		downArrow3 (-0.17f, 4.25f);
	}

	/// <summary>
	/// Finishes tool1 by removing its drag, collider and scale components, raising its sorting
	/// order and bouncing it into its slot, then arms tool2. The slots run down in y at local x 0:
	/// tool1 at 1.34, tool2 at 0.36, tool3 at -0.3 and tool4 at -1.31.
	/// </summary>
	public void clean1(){

		Destroy (GameObject.Find ("tool1").GetComponent<s6_drag> ());
		Destroy (GameObject.Find ("tool1").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("tool1").GetComponent<ScaleBtnEffect> ());
		// Stopping first keeps any tween still running on tool1 from competing with the move
		// below.
		iTween.Stop (GameObject.Find ("tool1"));
		// Order 15 draws the placed tool above sprites that have a lower sorting order.
		GameObject.Find ("tool1").GetComponent<tk2dSprite> ().SortingOrder=15;
		iTween.MoveTo(GameObject.Find("tool1")  , iTween.Hash("x", 0f, "y", 1.34f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));

		GameObject.Find ("tool2").GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,1f);
		GameObject.Find ("tool2").AddComponent<s6_drag>();
		GameObject.Find ("tool2").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool2").AddComponent<s6_col>();

		downArrow4 (-0.22f,1.19f );

		// Tools 3 and 4 are already at alpha 0.5 from drag_tools; this sets them again.
		for(int i=3;i<=4;i++){
			GameObject.Find("tool"+i).GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,0.5f);
		}
	}

	/// <summary>
	/// Works like clean1, but for tool2. It also resets the rotation and tweens the scale back to
	/// (1, 1).
	/// </summary>
	public void clean2(){
		
		Destroy (GameObject.Find ("tool2").GetComponent<s6_drag> ());
		Destroy (GameObject.Find ("tool2").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("tool2").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("tool2"));
		// The drag script goes while the tool is held, so OnMouseUp never undoes its tilt.
		GameObject.Find ("tool2").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find ("tool2").GetComponent<tk2dSprite> ().SortingOrder=15;
		iTween.MoveTo(GameObject.Find("tool2")  , iTween.Hash("x", 0f, "y", 0.36f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
		// The scale tween uses the same 0.6 seconds as the move, so both finish together.
		iTween.ScaleTo(GameObject.Find("tool2")  , iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.linear));

		GameObject.Find ("tool3").GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,1f);
		GameObject.Find ("tool3").AddComponent<s6_drag>();
		GameObject.Find ("tool3").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool3").AddComponent<s6_col>();

		// Only Arrow5 moves in this stage, and it switches to LeftArrowEffect.
		leftArrow5 (-0.08f, 4.3f);

		// tool4 stays at alpha 0.5 until clean3 arms it.
		GameObject.Find ("tool4").GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,0.5f);
	}

	/// <summary>
	/// Same steps as clean2, but for tool3, which ends at y -0.3; then it arms tool4, the last
	/// tool.
	/// </summary>
	public void clean3(){
		
		Destroy (GameObject.Find ("tool3").GetComponent<s6_drag> ());
		Destroy (GameObject.Find ("tool3").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("tool3").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("tool3"));
		GameObject.Find ("tool3").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find ("tool3").GetComponent<tk2dSprite> ().SortingOrder=15;
		iTween.MoveTo(GameObject.Find("tool3")  , iTween.Hash("x", 0f, "y", -0.3f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("tool3")  , iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.linear));

		GameObject.Find ("tool4").GetComponent<tk2dSprite> ().color=new Color (1f,1f,1f,1f);
		GameObject.Find ("tool4").AddComponent<s6_drag>();
		GameObject.Find ("tool4").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("tool4").AddComponent<s6_col>();

		// Three arrows are moved into place for the tool4 stage.
		downArrow6 (- 1.47f ,2.15f );
		downArrow7 (1.7f, 0.43f) ;
		downArrow8 (-2.12f, 0.68f);
		
	}

	/// <summary>
	/// Places tool4 like the other tools, but arms no further tool; instead it slides the dialog
	/// out.
	/// </summary>
	public void clean4(){
		
		Destroy (GameObject.Find ("tool4").GetComponent<s6_drag> ());
		Destroy (GameObject.Find ("tool4").GetComponent<BoxCollider> ());
		Destroy (GameObject.Find ("tool4").GetComponent<ScaleBtnEffect> ());
		iTween.Stop (GameObject.Find ("tool4"));
		GameObject.Find ("tool4").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find ("tool4").GetComponent<tk2dSprite> ().SortingOrder=15;
		iTween.MoveTo(GameObject.Find("tool4")  , iTween.Hash("x", 0f, "y", -1.31f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("tool4")  , iTween.Hash("x", 1f, "y", 1f, "islocal", true, "time", 0.6f, "easetype", iTween.EaseType.linear));


		// The 0.8 second delay is longer than the 0.6 second tool tween, so the dialog leaves only
		// after tool4 has settled. Its completion calls shw_nxt by name.
		iTween.MoveTo(GameObject.Find("dialog")  , iTween.Hash("x", -7.69f, "y", 2.36f, "islocal", true,"delay",0.8f,"time", 1f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "shw_nxt", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Starts the closing sequence. The next object bounces in after 0.4 seconds, end moves and
	/// turns for 2 seconds, and the end_scene particles and end_sound start at once.
	/// </summary>
	void shw_nxt(){
		iTween.MoveTo(GameObject.Find("next")  , iTween.Hash("x", 2.61f, "y", 0.02f, "islocal", true,"delay",0.4f,"time", 1f, "easetype", iTween.EaseType.easeOutBounce,  "oncomplete", "", "oncompletetarget", gameObject));
		// MoveTo and RotateTo on end share the same 2 second linear timing, so they finish
		// together and play_it fires when both are done.
		iTween.MoveTo(GameObject.Find("end")  , iTween.Hash("x", 0.55f, "y", 3.62f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "play_it", "oncompletetarget", gameObject));
		iTween.RotateTo(GameObject.Find("end")  , iTween.Hash("z",1400f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("end_scene").GetComponent<ParticleSystem>().Play (); 
		GameObject.Find ("end_sound").GetComponent<AudioSource>().Play (); 
	}
	/// <summary>
	/// Runs when end arrives: end_stars start just as end_scene stops.
	/// </summary>
	void play_it(){
		GameObject.Find ("end_stars").GetComponent<ParticleSystem>().Play (); 
		GameObject.Find ("end_scene").GetComponent<ParticleSystem>().Stop (); 
	}

	/// <summary>
	/// Loads the scene at build index 7.
	/// </summary>
	void next(){
		Application.LoadLevel(7);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
