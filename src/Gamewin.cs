/*
 * Shows the win screen. On start it adds the level score to the stored total, advances the current
 * level and raises the saved unlocked-level count when needed. It then writes both scores to
 * on-screen text and plays an entry animation. Score and level values come from static fields on
 * MenuPage and from PlayerPrefs, so they must be set before this scene loads.
 */
using UnityEngine;

public class Gamewin : MonoBehaviour
{
    public GameObject Title;
    public GameObject share_Btn;
    public GameObject homebtn;
    public GameObject moregamesbtn;
    public TextMesh lvlScoreTxt;
    public TextMesh totalScoreTxt;
    public GUIText Mater;

    public GameObject Star1;
    public GameObject Star2;


    void Start()
    {
        Mater.fontSize = 15;

        // Adds the level score to the persisted total and reads it back into the static. A stored
        // 100 plus an lvlscore of 25 saves 125.
        PlayerPrefs.SetInt(GameEnums.Totalscore, (PlayerPrefs.GetInt(GameEnums.Totalscore) + MenuPage.lvlscore));
        MenuPage.totalscore = PlayerPrefs.GetInt(GameEnums.Totalscore);
        // Incremented before the unlock check, so winning level 3 makes currentLevel 4. Level 4 is
        // then unlocked if the saved count is 3 or lower.
        MenuPage.currentLevel++;

        lvlScoreTxt.text = MenuPage.lvlscore.ToString();
        totalScoreTxt.text = MenuPage.totalscore.ToString();

        if (MenuPage.currentLevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
        {
            PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, MenuPage.currentLevel);
        }

        anim();
    }

    void anim()
    {
        // FadeFrom starts each star at alpha 0 and returns it to its current alpha after a
        // half-second delay.
        iTween.FadeFrom(Star1, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeFrom(Star2, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));

        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));

        // MoveFrom starts an object at the given local offset and eases it back to where it was
        // placed. The title drops from y 5, and the buttons come from z 15 after 0.4 s.
        iTween.MoveFrom(Title, iTween.Hash("y", 5, "time", 0.5, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveFrom(homebtn, iTween.Hash("z", 15, "time", 0.8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
       iTween.MoveFrom(share_Btn, iTween.Hash("z", 15, "time", 0.8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
       iTween.MoveFrom(moregamesbtn, iTween.Hash("z", 15, "time", 0.8, "delay", 0.4, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
    }
}
