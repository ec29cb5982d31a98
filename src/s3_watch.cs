/*
 * Runs a parts scene. Start spins the dialog in over 0.8 s, and its completion calls drop, which
 * scales part1 to part6 up in a staggered bounce. The last part's completion calls drag_parts,
 * which makes every part draggable with s3_drag and sets it pulsing. Update waits until the object
 * named new has six children and then plays the finale once; next raises GameManager.Instance.s1
 * and loads scene 1.
 */
using UnityEngine;

public class s3_watch : MonoBehaviour {

    /// <summary>
    /// Latch so that the finale starts only once, even though the child count stays at 6 on later
    /// frames.
    /// </summary>
    bool all;
    void Start()
    {
        all = false;

        iTween.MoveTo(
   GameObject.Find("dialog"),
   iTween.Hash(
   "x", 0.0f, "y", -0.31f,
   "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeInOutBounce,
   "oncomplete", "drop",
   "oncompletetarget", gameObject
   )
   );
        iTween.RotateTo(GameObject.Find("dialog"),
           iTween.Hash(
           "z", 1080.0f,
           "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.linear)
           );
    }

    void drop()
    {
        // The delays go 0.1, 0.3, 0.5, 0.7, 0.9, then 1.0 s, so the parts pop in one after
        // another. Only part6 carries the callback, so drag_parts runs about 2 s after drop (a 1.0
        // s delay plus a 1.0 s tween).
        iTween.ScaleTo(
  GameObject.Find("part1"),
  iTween.Hash(
  "x", 1.0f, "y", 1.0f,
  "islocal", true, "delay", 0.1f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce
  )
  );
        iTween.ScaleTo(
  GameObject.Find("part2"),
  iTween.Hash(
  "x", 1.0f, "y", 1.0f,
  "islocal", true, "delay", 0.3f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce
  )
  );
        iTween.ScaleTo(
   GameObject.Find("part3"),
  iTween.Hash(
  "x", 1.0f, "y", 1.0f,
  "islocal", true, "delay", 0.5f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce
  )
  );
        iTween.ScaleTo(
 GameObject.Find("part4"),
iTween.Hash(
"x", 1.0f, "y", 1.0f,
"islocal", true, "delay", 0.7f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce
)
);
        iTween.ScaleTo(
GameObject.Find("part5"),
iTween.Hash(
"x", 1.0f, "y", 1.0f,
"islocal", true, "delay", 0.9f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce
)
);
        iTween.ScaleTo(
    GameObject.Find("part6"),
  iTween.Hash(
  "x", 1.0f, "y", 1.0f,
  "islocal", true, "delay", 1.0f, "time", 1.0f, "easeType", iTween.EaseType.easeOutBounce,
  "oncomplete", "drag_parts",
  "oncompletetarget", gameObject
  )
  );
    }
    void drag_parts()
    {
        // Every part gets s3_drag before its pulse starts.
        for (int i = 1; i <= 6; i++)
            GameObject.Find("part" + i).AddComponent<s3_drag>();

        for (int i = 1; i <= 6; i++)
        {


            // A ping-pong loop with no end, swinging each part's scale to y 0.95 and back every
            // 0.8 s.
            iTween.ScaleTo(
                GameObject.Find("part" + i),
                iTween.Hash(
                "x", 1.0f, "y", 0.95f,
                "time", 0.8f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong)
                );
        }


    }
    void next()
    {
        GameManager.Instance.s1++;
        Debug.Log(GameManager.Instance.s1);
        Application.LoadLevel(1);
    }

    void play_it()
    {

        GameObject.Find("end_stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("end_scene").GetComponent<ParticleSystem>().Stop();
    }
    // Update is called once per frame
    void Update()
    {
        // The finale depends only on new having exactly six children, and the all latch stops it
        // from running again.
        if (GameObject.Find("new").transform.childCount == 6 && all == false)
        {

            // The next button bounces in, the end object moves and spins for 2 s, and end_scene
            // and end_sound start; play_it then swaps end_scene for end_stars.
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


            all = true;
        }
    }
}
