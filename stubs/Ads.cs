// Stand-in for the ads and cross-promotion SDK: no ad network is reached; each call prints what
// would be shown. The more-games page is never really open, so IsMoreGamesShowing stays false
// unless something sets it.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager : MonoBehaviour
{
    public static PromiseAdsManager Instance = new PromiseAdsManager();

    public bool IsMoreGamesShowing;

    public void ShowAd(GameState state)
    {
        print("[ads] " + state + " ad would show");
    }

    public void ShowMoreGamesNew()
    {
        print("[ads] the more games page would open");
    }
}

public static class IntegerMoreGames
{
    public static void Share()
    {
        MonoBehaviour.print("[share] a share of the game was asked for");
    }
}
