/*
 * Runs the level-failed screen. It starts the entry animation, adds the level score to the stored
 * total and keeps the saved unlocked-level count at least as high as the current level. It shows
 * the level-fail ad only when an ad manager instance exists. Unlike the completion screens it does
 * not advance the current level, so a retry rebuilds the same level name. Update scrolls three
 * cloud layers.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour
{
    public GameObject Title;
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public GameObject retrybtn;

    public GameObject cloudes1;
    public GameObject cloudes2;
    public GameObject cloudes3;

    public GameObject Star1;
    public GameObject Star2;

    private float movementSpeed = 0.06f;
	
    void Start()
    {
        
		anim();
       

        PlayerPrefs.SetInt(GameEnums.Totalscore, (PlayerPrefs.GetInt(GameEnums.Totalscore) + MenuPage.lvlscore));

        MenuPage.totalscore = PlayerPrefs.GetInt(GameEnums.Totalscore);

        // currentLevel is unchanged here, so the saved count rises only if the player has reached
        // a level beyond it.
        if (MenuPage.currentLevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
        }

        // Unity's object truth check skips the ad when no manager instance exists or it has been
        // destroyed.
        if(PromiseAdsManager.Instance)
        {
            PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        }
    }
    void anim()
    {
        iTween.FadeFrom(Star1, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeFrom(Star2, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));

        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));

        iTween.MoveFrom(Title, iTween.Hash("x", -15, "time", 1, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveFrom(homebtn, iTween.Hash("x", -10, "time", 0.8, "delay", 0.6, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        // Buttons arrive staggered: home at 0.6 s, retry at 0.8 s and more games at 1 s.
        iTween.MoveFrom(retrybtn, iTween.Hash("x", 10, "time", 0.8, "delay", 0.8, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", 10, "time", 0.8, "delay", 1, "islocal", true, "easetype", iTween.EaseType.easeOutCirc));
    }
    void Update()
    {
        // All three layers share one speed and one time base, so they scroll in step.
        cloudes1.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes2.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
        cloudes3.renderer.material.mainTextureOffset = new Vector2(Time.time * movementSpeed, 0.0f);
    }
}
