/*
 * Slides the dustbin in with an elastic ease, and its completion calls drop, which makes item1 to
 * item10 draggable with s5_drag and sets them pulsing. There is no check in Update; the finale
 * plays only when public show_next is called, which also shows a Unity ad. next loads scene 6.
 */
using UnityEngine;

public class s5_waste : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(
    GameObject.Find("dustbin"),
    iTween.Hash(
    "x", 1.91f, "y", -2.78f, "islocal", true, "time", 0.8f, "easetype", iTween.EaseType.easeInOutElastic,
    "oncomplete", "drop",
    "oncompletetarget", gameObject
    )
    );
    }
    void drop()
    {

        // Drag components are added only after the dustbin has arrived.
        for (int i = 1; i <= 10; i++)
            GameObject.Find("item" + i).AddComponent<s5_drag>();

        for (int i = 1; i <= 10; i++)
        {


            // A ping-pong pulse with no end, taking each item's scale to (0.95, 1.1) and back
            // every 0.7 s.
            iTween.ScaleTo(
                GameObject.Find("item" + i),
                iTween.Hash(
                "x", 0.95f, "y", 1.1f,
                "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong)
                );
        }

    }
    /// <summary>
    /// Public finale trigger: the next button slides in after 0.5 s, the end object moves and spins
    /// over 2 s, and the particles, sound and ad start; nothing here stops repeated calls.
    /// </summary>
    public void show_next()
    {

        iTween.MoveTo(
        GameObject.Find("next"),
        iTween.Hash(
        "x", 3.78f, "y", -2.49f,
        "islocal", true, "delay", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutElastic,
        "oncomplete", string.Empty,
        "oncompletetarget", gameObject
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
        TsAdsManager.ShowUnityAd();
    }
    void next()
    {
        Application.LoadLevel(6);
    }
    /// <summary>
    /// Runs when the end object's move finishes; it starts end_stars and stops end_scene.
    /// </summary>
    void play_it()
    {

        GameObject.Find("end_stars").GetComponent<ParticleSystem>().Play();
        GameObject.Find("end_scene").GetComponent<ParticleSystem>().Stop();

    }
    // Update is called once per frame
    void Update()
    {

    }
}
