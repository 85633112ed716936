/*
 * Renders one row of an event's reward list. Setup stores the reward, writes its rank text through
 * LeaderboardEventSectionCell.GetRankText, hides the score area and can force a width. SetScore
 * later fills the score and shows it, and SetLeaderboardType picks the resource symbol from the
 * leaderboard type.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class LeaderboardEventAwardSectionCell : MonoBehaviour 
{
    [SerializeField] UILabel RankLabel = null;
    [SerializeField] UILabel ScoreLabel = null;
    [SerializeField] GameObject ScoreRoot = null;
    [SerializeField] ResourceAmountSymbol ScoreResource = null;

    private LeaderboardEventReward leaderboardEventReward;
    public LeaderboardEventReward reward { get { return leaderboardEventReward; } }
    /// <summary>
    /// The default width of -1, like any non-positive value, keeps the prefab's width.
    /// </summary>
    public void Setup(LeaderboardEventReward _leaderboardEventReward, int width = -1)
    {
        leaderboardEventReward = _leaderboardEventReward;

        if (RankLabel != null)
        {
            RankLabel.text = LeaderboardEventSectionCell.GetRankText(leaderboardEventReward);
        }

        // score
        GameObjectUtils.SetActiveIfExists(ScoreRoot, false);

        // set the correct width, as this might be packed inside a UITable
        if (width > 0)
        {
            var widget = GetComponent<UIWidget>();
            widget.width = width; // set!
        }
    }

    public void SetLeaderboardType(LeaderboardType type)
    {
        if (ScoreResource)
        {
            ScoreResource.SetType(type.GetResourceType());
        }
    }

    // scoreIcon: null OK
    public void SetScore(UnityAsset scoreIcon, int score)
    {
        if (ScoreLabel != null)
        {
            ScoreLabel.text = StringUtils.AddCommasToNumber(score);
            // A score of -1 keeps the score root hidden even though the label text is still
            // written.
            GameObjectUtils.SetActiveIfExists(ScoreRoot, score != -1);

        }

        // A null icon leaves the symbol's current icon in place.
        if (ScoreResource && scoreIcon != null)
        {
            ScoreResource.SetCustomIcon(scoreIcon);
        }
    }
}
