/// <summary>
/// Names of the stored preferences shared by the screens.
/// </summary>
public class GameEnums
{
    public const string Totalscore = "Totalscore";
    public const string TotalUnlockedLevs = "TotalUnlockedLevs";
    public const string Totalflights = "Totalflights";
}
