/// <summary>
/// Game-wide values that the screens hand on to each other across scene loads.
/// </summary>
public class MenuPage
{
    public static int lvlscore;
    public static int totalscore;
    public static int currentLevel;
    public static float lvlcoins;
    public static bool fromlvlpage;
    public static int planenumber;
}
