/*
 * Loads the level-complete, level-fail and game-win screens with a level number and score in
 * MenuPage, then checks what each screen banks in the preferences, shows and opens next.
 */
using UnityEngine;
using Xunit;

public class ResultTests : GameTest
{
    static string Text(string name)
    {
        return Obj(name).GetComponent<TextMesh>().text;
    }

    [Fact]
    public void LevelCompleteBanksScoreUnlocksNextAndGoesHomeThroughLoading()
    {
        PlayerPrefs.SetInt(GameEnums.Totalscore, 100);
        MenuPage.currentLevel = 2;
        MenuPage.lvlscore = 50;

        Assert.Contains("LEVEL_COMPLETE ad", Output(() => Host.Load("Levelcomplete")));
        // 100 already banked plus 50 from this level.
        Assert.Equal(150, Pref(GameEnums.Totalscore));
        Assert.Equal("50", Text("lvlScoreTxt"));
        Assert.Equal("150", Text("totalScoreTxt"));
        // Completing level 2 stores 3 as unlocked, one past the level played.
        Assert.Equal(3, Pref(GameEnums.TotalUnlockedLevs));

        Host.Tap("nextbtn");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal("Menu", Loading.levelName);
    }

    [Fact]
    public void LevelFailBanksScoreRecordsUnlockAndRetriesTheSameLevel()
    {
        MenuPage.currentLevel = 3;
        MenuPage.lvlscore = 20;

        Assert.Contains("LEVEL_FAIL ad", Output(() => Host.Load("Levelfail")));
        Assert.Equal(20, Pref(GameEnums.Totalscore));
        // After failing level 3 the unlocked count is 3, the level itself rather than one past it.
        Assert.Equal(3, Pref(GameEnums.TotalUnlockedLevs));

        Host.Tap("retrybtn");
        Assert.Equal("LEVEL3", Application.loadedLevelName);
        Assert.Equal(0, MenuPage.lvlscore);
    }

    [Fact]
    public void GameWinBanksScoreAndUnlocksTheNextLevel()
    {
        MenuPage.currentLevel = 9;
        MenuPage.lvlscore = 10;

        Host.Load("Gamewin");

        Assert.Equal(10, Pref(GameEnums.Totalscore));
        Assert.Equal("10", Text("totalScoreTxt"));
        Assert.Equal(10, Pref(GameEnums.TotalUnlockedLevs));
    }

    [Fact]
    public void ReplayingAnEarlyLevelNeverLowersTheUnlockedCount()
    {
        PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 5);
        MenuPage.currentLevel = 1;

        Host.Load("Gamewin");

        // Winning level 1 alone would give 2, but the stored 5 is kept, so the expected count is
        // the larger of the two.
        Assert.Equal(5, Pref(GameEnums.TotalUnlockedLevs));
    }
}
