
/// <summary>
/// Player leaderboard loader that reports the titan mastery tab's tracking tag.
/// </summary>
internal class TitanMasteryLeaderboardLoader : PlayerLeaderboardLoader
{
    public override string trackingTag
    {
        get { return "leaderboard_titanmastery_tab"; }
    }
}
