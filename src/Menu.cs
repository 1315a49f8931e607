/*
 * Drives the main menu. Start publishes a static instance, plays a timed entry sequence for the
 * title, plane, stars and buttons, and shows the menu ad when an ad manager exists. The button
 * dispatcher sets goPlane and calls GoTit through Instance to fly the plane off before it switches
 * scenes. rb and fb hand control to each other through iTween completion callbacks, and Update
 * scrolls one cloud layer.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public GameObject Aeroplane;
    public GameObject title;
    public GameObject playbtn;
    public GameObject moregamesbtn;
    public GameObject settingsbtn;
    public GameObject storebtn;
    public GameObject cloudes1;
    public GameObject Star1;
    public GameObject Star2;

    /// <summary>
    /// Static so the button script can set it before calling GoTit. GoTit moves the plane only
    /// while it is true.
    /// </summary>
    public static bool goPlane;

    /// <summary>
    /// Slower than the 0.06 used for the clouds on the other screens.
    /// </summary>
    private float movementSpeed = 0.02f;
    /// <summary>
    /// Reference resolution for GuiTextureSizer: sizes are authored against 1280 by 800 pixels.
    /// </summary>
    private float buildTexPageWidth = 1280;
    private float buildTexPageHeight = 800;

    public static Menu Instance = null;

    void Start()
    {
        Instance = this;
        anim();
        
        if (PromiseAdsManager.Instance)
        {
            PromiseAdsManager.Instance.ShowAd(GameState.MENU);
        }

    }
    void anim()
    {
        // Sequence by delay: title from 0.6 s, plane at 1 s, play button at 1.2 s, store at 1.4 s,
        // stars at 1.5 s, then settings and more games at 1.6 s.
        iTween.FadeFrom(Star1, iTween.Hash("alpha", 0, "time", 0.5, "delay", 1.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeFrom(Star2, iTween.Hash("alpha", 0, "time", 0.5, "delay", 1.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));

        // Stars grow to twice their size here, against 1 on the result screens.
        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "delay", 1.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "delay", 1.5f, "islocal", true, "easetype", iTween.EaseType.spring));

        iTween.FadeFrom(title, iTween.Hash("alpha", 0, "time", 1, "delay", 0.75, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveTo(Aeroplane, iTween.Hash("x", 0, "y", 1, "time", 0.8, "delay", 1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(Aeroplane, iTween.Hash("x", 1, "y", 1, "time", 0.8, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

        iTween.ScaleTo(playbtn, iTween.Hash("x", 0.95, "y", 0.95, "time", 0.8, "delay", 1.2, "islocal", true, "easetype", iTween.EaseType.spring));

        iTween.MoveFrom(settingsbtn, iTween.Hash("x", -10, "y", -2.7, "time", 0.8, "delay", 1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 10, "y", -2.7, "time", 0.8, "delay", 1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

        iTween.ScaleFrom(Aeroplane, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(title, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

        iTween.ScaleFrom(storebtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 1.4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleFrom(settingsbtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 1.6, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleFrom(moregamesbtn, iTween.Hash("x", 0, "y", 0, "time", 0.8, "delay", 1.6, "islocal", true, "easetype", iTween.EaseType.spring));
    }
    void rb()
    {
		print("klklklkl");
        // On completion iTween sends "fb" to this object, which moves back and sends "rb". Once
        // either one runs, the plane bobs between local y -1 and -1.4.
        iTween.MoveTo(Aeroplane, iTween.Hash("y", -1, "time", 0.8, "delay", 0.01, "islocal", true, "oncomplete", "fb", "OnCompleteTarget", this.gameObject));
    }

    void fb()
    {
		print("jjjj");
        iTween.MoveTo(Aeroplane, iTween.Hash("y", -1.4, "time", 0.8, "delay", 0.01, "islocal", true, "oncomplete", "rb", "OnCompleteTarget", this.gameObject));
    }

    void Update()
    {
        cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
    }
    public void GoTit()
    {
        if (goPlane)
        {
            // A half-second exit tween, matched by the 0.5 s Invoke in the button script that
            // loads level select afterwards.
            iTween.MoveTo(Aeroplane, iTween.Hash("x", -10, "y", 1, "time", 0.5, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        }
    }

    void GuiTextureSizer(GUITexture guitexture, float textureWidth, float textureHeight)
    {
        // Scales an authored size to the screen. A width of 128 on a 1920-wide screen gives 1920 ×
        // 128/1280 = 192 pixels.
        guitexture.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }
}
