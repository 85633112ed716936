/*
 * Leaderboard dialog. On Start it uses the assigned stage or else the session's kingdom league,
 * titles itself for relic or kingdom leagues, and hands the stage to the panel component on the
 * same object.
 */
using com.torvinex.wolf.config;
using UnityEngine;

[RequireComponent(typeof(KingdomLeagueLeaderboardPanel))]
public class KingdomLeagueLeaderboardDialog : BaseDialog
{
    [SerializeField] private UILabel title;

    /// <summary>
    /// Set this before Start to show a specific stage; null means the session's kingdom league is
    /// used.
    /// </summary>
    public KingdomLeagueStage KingdomLeague;

    //Start is called by Unity after construction
    protected override void Start()
    {
        base.Start();

        if (KingdomLeague == null)
        {
            KingdomLeague = Session.Instance.Contests.KingdomLeague;
        }

        // Both relic league and relic war get the relic title.
        Dialog.Title = (KingdomLeague.ContestType == ContestType.RelicLeague || KingdomLeague.ContestType == ContestType.RelicWar) ? Lang.Tran("relicleagueinprogressdialog-titlelabel") : Lang.Tran("kl-name");

        var panel = GetComponent<KingdomLeagueLeaderboardPanel>();
        if (panel)
        {
            panel.Populate(KingdomLeague);
        }
    }
}
