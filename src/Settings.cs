/*
 * Animates the settings screen in on start and scrolls three cloud textures every frame. The logo
 * scales to 1 by 0.85, while the home, sound and more-games buttons slide and grow into place one
 * after another.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
    public GameObject PromiseLogo;
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject soundbtn;

    public GameObject cloudes1;
    public GameObject cloudes2;
    public GameObject cloudes3;
    
    private float movementSpeed = 0.06f;


    void Start()
    {
        anim();
    }

    void anim()
    {
        iTween.ScaleTo(PromiseLogo, iTween.Hash("x", 1, "y", 0.85f, "time", 0.5, "delay", 0.1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        // Staggered by 0.1 s: home at 0.6 s, sound at 0.7 s, more games at 0.8 s. Each MoveFrom
        // pairs with a ScaleFrom of the same delay, so each button slides in while growing from
        // zero.
        iTween.MoveFrom(homebtn, iTween.Hash("x", -15, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(soundbtn, iTween.Hash("y", -5f, "time", 0.8, "delay", 0.7, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 15, "time", 0.8, "delay", 0.8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

        iTween.ScaleFrom(homebtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(soundbtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.7, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(moregamesbtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
    }
    // Update is called once per frame
    void Update()
    {
        // At a speed of 0.06 the offset advances 0.06 texture widths per second of game time.
        cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
    }
}
