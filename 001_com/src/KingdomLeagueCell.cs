/*
 * One row of the league tables, used in two ways. PopulateFixture shows a head-to-head score with
 * both alliances' names and emblems. PopulateLeaderboardRow shows rank, wins and raid points for
 * one alliance. Each call turns the alliance transfer objects into session Alliance models and
 * keeps them, so OnClickLeft and OnClickRight can open the alliance info dialog.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeagueCell : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField] private UILabel mainLabel;
    [UnityEngine.SerializeField] private UILabel secondLabel;
    [UnityEngine.SerializeField] private UILabel leftLabel;
    [UnityEngine.SerializeField] private UILabel rightLabel;

    [UnityEngine.SerializeField] private EmblemSymbol leftEmblem;
    [UnityEngine.SerializeField] private EmblemSymbol rightEmblem;
    [UnityEngine.SerializeField] private InlineIconSymbol inlineIcon;

    /// <summary>
    /// A null value makes the matching click do nothing.
    /// </summary>
    private Alliance leftAlliane = null;
    private Alliance rightAlliane = null;

    public void PopulateFixture(KingdomLeagueStage kingdomLeague, FixtureTO fixture)
    {
        // Scores get thousands separators, for example "1,200 - 950".
        PopulateUtil.Populate(mainLabel, StringUtils.AddCommasToNumber(fixture.score1) + " - " + StringUtils.AddCommasToNumber(fixture.score2));

        // A participant missing from the stage progress shows "?" and gets a null emblem setup.
        KLProgressItemTO leftItem = kingdomLeague.FindProgress(fixture.participantId1);
        KLProgressItemTO rightItem = kingdomLeague.FindProgress(fixture.participantId2);

        AllianceTO leftAlliance = leftItem != null ? leftItem.alliance : null;
        AllianceTO rightAlliance = rightItem != null ? rightItem.alliance : null;

        PopulateUtil.Populate(leftLabel, leftAlliance != null ? leftAlliance.name : "?");
        PopulateUtil.Populate(rightLabel, rightAlliance != null ? rightAlliance.name : "?");

        // Both are cleared first, so a reused pooled cell cannot open an alliance from the row it
        // showed before.
        leftAlliane = null;
        rightAlliane = null;

        if (leftAlliance != null)
        {
            leftAlliane = Session.Instance.Alliances.PopulateFromTO(leftAlliance, true);
        }

        if (rightAlliance != null)
        {
            rightAlliane = Session.Instance.Alliances.PopulateFromTO(rightAlliance, true);
        }

        if (leftEmblem)
        {
            leftEmblem.Setup(leftAlliance);
        }

        if (rightEmblem)
        {
            rightEmblem.Setup(rightAlliance);
        }
    }

    public void PopulateLeaderboardRow(KingdomLeagueStage kingdomLeague, KLProgressItemTO item, int position)
    {
        // The "##" format drops zero digits: 7 gives "7", 12 gives "12", and 0 gives an empty
        // string.
        PopulateUtil.Populate(mainLabel, position.ToString("##")); // Position
        PopulateUtil.Populate(secondLabel, Lang.Tran("kl-win-points", new Dictionary<string, string>() { { "wins", StringUtils.AddCommasToNumber(item.wins) }, { "points", StringUtils.AddCommasToNumber( item.totalRaidPoints) } }, "Wins: [wins]  Points: [points]"));
        PopulateUtil.Populate(leftLabel, item.alliance != null ? item.alliance.name : "?");

        if (leftEmblem)
        {
            leftEmblem.Setup(item.alliance);
        }

        // leftAlliane is set only when the row has an alliance, and neither field is cleared first
        // here.
        if (item.alliance != null)
        {
            leftAlliane = Session.Instance.Alliances.PopulateFromTO(item.alliance, true);
        }
    }

    public void OnClickLeft()
    {
        if (leftAlliane != null)
        {
            AllianceInfoDialog.Show(leftAlliane, AllianceInfoDialog.AllianceInfoTab.Info);
        }
    }

    public void OnClickRight()
    {
        if (rightAlliane != null)
        {
            AllianceInfoDialog.Show(rightAlliane, AllianceInfoDialog.AllianceInfoTab.Info);
        }
    }
}
