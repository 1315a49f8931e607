/*
 * Runs the level-complete screen. Start records the level score and unlock progress the same way
 * as the win screen and publishes itself as a static instance. It then animates the panel and asks
 * the ad manager singleton for its level-complete ad. The next-level button reaches gonextlevel
 * through that static, and Update scrolls three cloud layers every frame.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
    public GameObject Title;
    public GameObject share_Btn;
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject nextbtn;

    public TextMesh lvlScoreTxt;
    public TextMesh totalScoreTxt;

    public static Levelcomplete obj;
    public GameObject cloudes1;
    public GameObject cloudes2;
    public GameObject cloudes3;

    public GameObject Star1;
    public GameObject Star2;

    private float movementSpeed = 0.06f;

    void Start()
    {
        // Must be assigned before any button press, since the button dispatcher calls gonextlevel
        // through this static.
        obj = this;
        PlayerPrefs.SetInt(GameEnums.Totalscore, (PlayerPrefs.GetInt(GameEnums.Totalscore) + MenuPage.lvlscore));

        MenuPage.totalscore = PlayerPrefs.GetInt(GameEnums.Totalscore);

        MenuPage.currentLevel++;

        if (MenuPage.currentLevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
        }
        
        lvlScoreTxt.text = MenuPage.lvlscore.ToString();
        totalScoreTxt.text = MenuPage.totalscore.ToString();

        anim();

        // Runs after the scores are saved. This call assumes the ad manager instance already
        // exists when the scene starts.
        PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
    }
    public void gonextlevel()
    {
        // Stores the target scene name in a static, then loads the Loading scene.
        Loading.levelName = "Menu";
        Application.LoadLevel("Loading");
        // The method does not return after the load request, so these statics are still set.
        // Static fields are not tied to a scene and keep their values across the change.
        MenuPage.fromlvlpage = true;
        MenuPage.lvlcoins = 0f;
       
    }
    void anim()
    {
        iTween.FadeFrom(Star1, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeFrom(Star2, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));

        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));

        iTween.MoveFrom(Title, iTween.Hash("x", -15, "time", 1, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        // Buttons arrive staggered: share and more games at 0.4 s, then home and next at 0.6 s.
        iTween.MoveFrom(homebtn, iTween.Hash("x", -10, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 10, "time", 0.8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(nextbtn, iTween.Hash("x", 10, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(share_Btn, iTween.Hash("x", -15, "time", 0.8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));

    }
    // Update is called once per frame
    void Update()
    {
        // The offset grows with seconds since start. At 10 s it is 0.6 of the texture width, which
        // slides the clouds sideways.
        cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
    }
}
