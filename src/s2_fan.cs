/*
 * Drives a screw-and-brush scene in two rounds, chaining steps through iTween completion
 * callbacks. Start spins and drops the dialog in, and its completion calls drop, which enables the
 * four screws and shows their left-pointing arrows. Each screw handler raises check; when Update
 * sees 4, the fence slides away and the brush comes in, becomes draggable and gets four down
 * arrows. After brush_out, close_fence brings the fence back and close_screw sets the shared
 * GameManager close flag. The same screw handlers then also count close, and at 4 Update shows the
 * next button and the ending effects.
 */
using UnityEngine;

public class s2_fan : MonoBehaviour
{
    /// <summary>
    /// check counts screw handler calls across both rounds, and close counts only those made after
    /// GameManager.Instance.close was set; Update starts a stage when either one equals exactly 4.
    /// </summary>
    public int check, close;
    /// <summary>
    /// Latches that let each of Update's two stage changes start only once, since Update runs every
    /// frame while the counters stay at their trigger value.
    /// </summary>
    bool all, close_all;

    /// <summary>
    /// Resets Arrow1 as a fresh left-pointing effect at local (pX, pY). It hides the arrow, halts
    /// its tweens, removes either arrow effect, moves it, then adds LeftArrowEffect and shows it
    /// again.
    /// </summary>
    public void leftArrow1(float pX, float pY)
    {
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        // Halting first keeps a tween still running on Arrow1 from moving it away from the
        // position set below.
        iTween.Stop(GameObject.Find("Arrow1"));

        // Destroy only takes effect at the end of the frame, so the old effect still exists
        // alongside the one added below for the rest of this frame.
        if (GameObject.Find("Arrow1").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());

        // Assigning a Vector2 to localPosition sets local z to 0.
        GameObject.Find("Arrow1").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow1").AddComponent<LeftArrowEffect>();
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void leftArrow2(float pX, float pY)
    {
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow2"));

        if (GameObject.Find("Arrow2").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow2").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow2").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow2").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow2").AddComponent<LeftArrowEffect>();
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void leftArrow3(float pX, float pY)
    {
        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow3"));

        if (GameObject.Find("Arrow3").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow3").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow3").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow3").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow3").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow3").AddComponent<LeftArrowEffect>();
        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void leftArrow4(float pX, float pY)
    {
        GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow4"));

        if (GameObject.Find("Arrow4").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow4").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow4").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow4").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow4").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow4").AddComponent<LeftArrowEffect>();
        GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }

    /// <summary>
    /// Same reset as leftArrow1, but for Arrow5 and ending with DownArrowEffect; drag_brush calls
    /// downArrow5 to downArrow8 once the brush has arrived.
    /// </summary>
    public void downArrow5(float pX, float pY)
    {
        GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow5"));

        if (GameObject.Find("Arrow5").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow5").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow5").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow5").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow5").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow5").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void downArrow6(float pX, float pY)
    {
        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow6"));

        if (GameObject.Find("Arrow6").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow6").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow6").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow6").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow6").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow6").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void downArrow7(float pX, float pY)
    {
        GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow7"));

        if (GameObject.Find("Arrow7").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow7").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow7").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow7").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow7").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow7").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow7").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    public void downArrow8(float pX, float pY)
    {
        GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        iTween.Stop(GameObject.Find("Arrow8"));

        if (GameObject.Find("Arrow8").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow8").GetComponent<DownArrowEffect>());
        if (GameObject.Find("Arrow8").GetComponent<LeftArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow8").GetComponent<LeftArrowEffect>());

        GameObject.Find("Arrow8").transform.localPosition = new Vector2(pX, pY);


        GameObject.Find("Arrow8").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    // Use this for initialization
    void Start()
    {
        // Resets the shared GameManager close flag so that screw handler calls count as the
        // opening round; s1 starts at 0 here and is raised by next before scene 1 loads.
        check = 0;
        close = 0;
        all = false;
        close_all = false;
        GameManager.Instance.close = false;
        GameManager.Instance.s1 = 0;
        // The scale, rotate and move tweens on dialog each last 1 second, so it turns three full
        // times (1080 degrees) while growing and bouncing into place; only the move tween carries
        // the drop callback.
        iTween.ScaleTo(GameObject.Find("dialog"),
            iTween.Hash(
            "x", 1.0f, "y", 1.0f,
            "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear)
            );
        iTween.RotateTo(GameObject.Find("dialog"),
            iTween.Hash(
            "z", 1080.0f,
            "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear)
            );
        iTween.MoveTo(
            GameObject.Find("dialog"),
            iTween.Hash(
            "x", 0.0f, "y", -0.31f,
            "islocal", true, "time", 1.0f,
            "easetype", iTween.EaseType.easeInOutBounce,
            "oncomplete", "drop",
            "oncompletetarget", gameObject
            )
            );

        // The screws stay disabled until drop re-enables them after the dialog has landed.
        for (int i = 1; i <= 4; i++)
            GameObject.Find("screw" + i).GetComponent<tk2dButton>().enabled = false;

        TsAdsManager.InitializeAdmobInterstitial();
    }
    /// <summary>
    /// Runs when the dialog's move tween from Start completes.
    /// </summary>
    void drop()
    {
        for (int i = 1; i <= 4; i++)

            GameObject.Find("screw" + i).GetComponent<tk2dSpriteAnimator>().enabled = true;

        for (int i = 1; i <= 4; i++)
        {
            GameObject.Find("screw" + i).GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Arrow" + i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        }

        // Places the four left arrows; close_screw reuses the same coordinates for the second
        // round.
        leftArrow1(-2.74f, 1.77f);
        leftArrow2(-2.73f, -2.36f);
        leftArrow3(2.77f, -2.33f);
        leftArrow4(2.73f, 1.79f);
    }

    /// <summary>
    /// Disables screw1's button until close_screw re-enables it, plays its default clip, raises
    /// check and hides Arrow1. In the closing round it also plays "close" and raises close.
    /// </summary>
    void scrw1()
    {
        GameObject.Find("screw1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("screw1").GetComponent<tk2dSpriteAnimator>().Play();
        // In the closing round check climbs past 4 toward 8, which cannot restart the fence stage
        // because all is already true.
        check++;
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (GameManager.Instance.close == true)
        {
            // Started after the default Play, so in the closing round the named "close" clip is
            // the one that shows.
            GameObject.Find("screw1").GetComponent<tk2dSpriteAnimator>().Play("close");
            close++;
        }

    }
    /// <summary>
    /// Same steps for screw2, which hides Arrow4; scrw4 in turn hides Arrow2.
    /// </summary>
    void scrw2()
    {
        GameObject.Find("screw2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("screw2").GetComponent<tk2dSpriteAnimator>().Play();
        check++;
        GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (GameManager.Instance.close == true)
        {
            GameObject.Find("screw2").GetComponent<tk2dSpriteAnimator>().Play("close");
            close++;
        }

    }
    void scrw3()
    {
        GameObject.Find("screw3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("screw3").GetComponent<tk2dSpriteAnimator>().Play();
        check++;
        GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (GameManager.Instance.close == true)
        {
            GameObject.Find("screw3").GetComponent<tk2dSpriteAnimator>().Play("close");
            close++;
        }

    }
    void scrw4()
    {
        GameObject.Find("screw4").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("screw4").GetComponent<tk2dSpriteAnimator>().Play();
        check++;
        GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        if (GameManager.Instance.close == true)
        {
            GameObject.Find("screw4").GetComponent<tk2dSpriteAnimator>().Play("close");
            close++;
        }

    }
    /// <summary>
    /// Called when the fence tween started in Update completes; after 0.2 s it slides the brush in
    /// and chains to drag_brush.
    /// </summary>
    void brush_in()
    {

        iTween.MoveTo(
  GameObject.Find("brush"),
  iTween.Hash(
  "x", 3.15f, "y",  -1.72f,
  "islocal", true, "delay", 0.2f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo,
  "oncomplete", "drag_brush",
  "oncompletetarget", gameObject
  )
  );
    }
    void drag_brush()
    {
        // The drag and collision components are added only here, after the brush tween has
        // finished, so the brush cannot be dragged while it is still arriving.
        GameObject.Find("brush").AddComponent<s2_drag>();
        GameObject.Find("brush").AddComponent<ButtonEffect>();
        GameObject.Find("brush").AddComponent<s2_col>();


        downArrow5(-0.7f, 1.27f);
        downArrow6(-1.32f, -0.5f);
        downArrow7(0.26f, -1.43f);
        downArrow8(0.98f, 0.74f);
    }
   /// <summary>
   /// Public entry point for ending the brushing stage; it slides the brush off, then close_fence
   /// and close_screw follow through callbacks.
   /// </summary>
   public void brush_out()
    {

        iTween.MoveTo(
  GameObject.Find("brush"),
  iTween.Hash(
  "x", 7.51f, "y", 1.12f,
  "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce,
  "oncomplete", "close_fence",
  "oncompletetarget", gameObject
  )
  );
    }
    void close_fence()
    {
        // Moves the fence back to local (0, 0), undoing the slide to x -5.39 started in Update.
        iTween.MoveTo(
GameObject.Find("fence"),
iTween.Hash(
"x", 0.0f, "y", 0.0f,
"islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce,
"oncomplete", "close_screw",
"oncompletetarget", gameObject
)
);
    }
    void close_screw()
    {
        // Switching the shared flag makes every later scrwN call also play "close" and raise
        // close.
        GameManager.Instance.close = true;
        // Re-enables the buttons that scrwN disabled during the first round.
        for (int i = 1; i <= 4; i++)
            GameObject.Find("screw" + i).GetComponent<tk2dButton>().enabled = true;

        leftArrow1(-2.74f, 1.77f);
        leftArrow2(-2.73f, -2.36f);
        leftArrow3(2.77f, -2.33f);
        leftArrow4(2.73f, 1.79f);
    }
    void next()
    {

        // Raises the shared s1 counter, logs it, then loads scene index 1.
        GameManager.Instance.s1 = GameManager.Instance.s1 + 1;
        Debug.Log(GameManager.Instance.s1);
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Runs when the end object's move finishes; it starts end_stars and stops the end_scene
    /// particles that Update started.
    /// </summary>
    void play_it()
    {

        GameObject.Find("end_stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("end_scene").GetComponent<ParticleSystem>().Stop();
    }
    // Update is called once per frame
    void Update()
    {
        // Opening round finished: after a 0.5 s delay the fence slides to x -5.39, and its
        // completion calls brush_in.
        if (check == 4 && all == false)
        {


            iTween.MoveTo(
                GameObject.Find("fence"),
                iTween.Hash(
                "x", -5.39f, "y", 0.0f,
                "islocal", true, "delay", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce,
                "oncomplete", "brush_in",
                "oncompletetarget", gameObject
                )
                );

            all = true;
        }
        // Closing round finished: the next button bounces in, the end object moves and spins to
        // 1400 degrees about z over 2 s, and end_scene and end_sound start; play_it fires when the
        // move ends.
        if (close == 4 && close_all == false)
        {

            iTween.MoveTo(
            GameObject.Find("next"),
            iTween.Hash(
            "x", 3.32f, "y", -2.43f, "islocal", true, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce,
            "oncomplete", string.Empty, "oncompletetarget", gameObject
            )
            );

            iTween.MoveTo(
    GameObject.Find("end"),
    iTween.Hash(
    "x", 0.55f, "y", 3.62f, "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear,
    "oncomplete", "play_it", "oncompletetarget", gameObject
    )
    );
            iTween.RotateTo(GameObject.Find("end"),
            iTween.Hash(

                "z", 1400.0f,
                "islocal", true, "time", 2.0f, "easetype", iTween.EaseType.linear)
            );
            GameObject.Find("end_scene").GetComponent<ParticleSystem>().Play();
            GameObject.Find("end_sound").GetComponent<AudioSource>().Play();


            close_all = true;

        }


    }
}
