/*
 * Builds a contest leaderboard inside a pooled UI table by grouping the league's progress entries
 * into reward buckets by rank. Populate and PopulateForRelicWar store the stage and the buckets in
 * fields, then hand the table the callbacks below. Those callbacks read the fields each time a
 * header or row is requested, so the fields must be set before the table asks for cells. A relic
 * contest with a single bucket gets a flat list; everything else gets one section per bucket.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class KingdomLeagueLeaderboardPanel : MonoBehaviour
{
    [SerializeField] private SAPooledUITable table;
    [SerializeField] private LeaderboardSectionCell sectionCell;
	[SerializeField] private KingdomLeagueCell rowCell;

    /// <summary>
    /// Stage from the latest Populate call; the cell callbacks read its contest type and pass it to
    /// each row.
    /// </summary>
    private KingdomLeagueStage kingdomLeague;

    /// <summary>
    /// Section index N in the table maps to entry N of this list.
    /// </summary>
    private List<RewardBucket<KLProgressItemTO>> rewardBuckets;

    /// <summary>
    /// Only Populate computes this, so after PopulateForRelicWar it keeps whatever value an earlier
    /// Populate left.
    /// </summary>
    private int kingdomLeagueLevel;

    /// <summary>
    /// Set only by PopulateForRelicWar; it becomes the relic of the default rank 1 reward.
    /// </summary>
    private string relicId;

    public void Populate(KingdomLeagueStage kingdomLeague) {
        this.kingdomLeague = kingdomLeague;
		
		var items = kingdomLeague.Progresses;
        // A null progress list returns before the buckets or the table are touched.
        if (items == null) return;

        // Computed after the null check because GetKingdomLeagueLevel loops over Progresses when
        // the template gives no level.
        kingdomLeagueLevel = GetKingdomLeagueLevel(kingdomLeague);

        // The post stage's successful rewards define the rank ranges that become buckets.
        var post = kingdomLeague.FindStage(ContestStageType.ContestStagePost);
        var rewards = post.stageSuccessfulRewards;

        rewardBuckets = ContestUtils.GenerateRewardBucket(items, rewards);

        var sectionRewards = ContestUtils.RewardBucketToSectionList(rewardBuckets);

        // A relic league or relic war that yields only one bucket is shown as a plain list without
        // section headers.
        if ((kingdomLeague.ContestType == ContestType.RelicLeague || kingdomLeague.ContestType == ContestType.RelicWar) && rewardBuckets.Count == 1)
        {
            table.Populate(PopulateTableCell, rewardBuckets[0].Items);
        }
        else
        {
            table.PopulateSections(sectionRewards, PopulateSectionHandle, PopulateSectionRowHandle);
        }

    }

    public void PopulateForRelicWar(KingdomLeagueStage kingdomLeague, string leagueRelicId, RelicWarStateTO warState)
    {
        this.kingdomLeague = kingdomLeague;

        var items = kingdomLeague.Progresses;
        if (items == null) return;

        relicId = leagueRelicId;
        RelicData relicData = Config.Shared.GetRelicById(leagueRelicId);
        RelicTypeData relicType = relicData.relicType;

        var rewards = default(BaseReward[]);

        // With no war state, a default table is built: rank 1 gets the relic, then each donation
        // percentage entry of the relic type adds one rank, and equal consecutive percentages
        // extend the previous range. For example, percentages [10, 10, 5] give rank 1 (relic),
        // ranks 2 to 3, and rank 4.
        if (warState == null)
        {
            var defaultRewards = new List<BaseReward>();
            var topReward = new RelicReward(Config.Shared.Root);
            topReward.relicId_id = relicId;
            topReward.minRank = 1;
            topReward.maxRank = 1;
            defaultRewards.Add(topReward);
            for (var i = 0; i < relicType.donationPercentageRewards.Length; i++)
            {
                // The i > 0 test avoids reading index -1, so the first percentage always starts
                // its own range at rank 2.
                if (i > 0 && (relicType.donationPercentageRewards[i] == relicType.donationPercentageRewards[i - 1]))
                {
                    var last = defaultRewards[defaultRewards.Count - 1];
                    last.maxRank = i + 2;
                }
                else
                {
                    var reward = new BaseReward(Config.Shared.Root);
                    reward.minRank = i + 2;
                    reward.maxRank = i + 2;
                    defaultRewards.Add(reward);
                }
            }

            rewards = defaultRewards.ToArray();
        }
        else
        {
            rewards = warState.leagueRewards;
        }

        rewardBuckets = ContestUtils.GenerateRewardBucket(items, rewards);

        var sectionRewards = ContestUtils.RewardBucketToSectionList(rewardBuckets);

        // Relic war output is always sectioned, even with a single bucket.
        table.PopulateSections(sectionRewards, PopulateSectionHandle, PopulateSectionRowHandle);
    }

    /// <summary>
    /// Returns a pooled header cell; for a section index past the buckets the cell comes back
    /// unfilled.
    /// </summary>
    private GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        var cell = table.GetPooledInstance<LeaderboardSectionCell>(sectionCell);

        if (rewardBuckets.Count > sectionIndex)
        {
            var item = rewardBuckets[sectionIndex];
            if (kingdomLeague.ContestType == ContestType.RelicLeague)
            {
                cell.PopulateRelicReward(item.Rewards);
            }
            else
            {
                cell.PopulateReward(item.Rewards, kingdomLeagueLevel);
            }
			UIUtils.StretchWidgetWidth(cell.transform);
        }

        return cell.gameObject;
    }

    /// <summary>
    /// Row callback for the flat list: the row data comes from bucket 0 at cellIndex, while the
    /// rank position is looked up across all buckets for the given item.
    /// </summary>
    private GameObject PopulateTableCell(SAPooledUITable table, KLProgressItemTO item, int cellIndex)
	{
		var cell = table.GetPooledInstance<KingdomLeagueCell>(rowCell);

		if (rewardBuckets.Count > 0)
		{
			var bucket = rewardBuckets[0];
			if (bucket.Items.Count > cellIndex)
			{
				var position = ContestUtils.FindPosition(rewardBuckets, item);
				cell.PopulateLeaderboardRow(kingdomLeague, bucket.Items[cellIndex], position);
		        UIUtils.StretchWidgetWidth(cell.transform);
			}
		}

		return cell.gameObject;
	}

    /// <summary>
    /// Fills the row from bucket sectionIndex at rowIndex, and returns the pooled cell unfilled
    /// when either index is out of range.
    /// </summary>
    private GameObject PopulateSectionRowHandle(SAPooledUITable table, KLProgressItemTO item, int sectionIndex, int rowIndex)
    {
        var cell = table.GetPooledInstance<KingdomLeagueCell>(rowCell);

        if (rewardBuckets.Count > sectionIndex)
        {
            var bucket = rewardBuckets[sectionIndex];
            if (bucket.Items.Count > rowIndex)
            {
                var position = ContestUtils.FindPosition(rewardBuckets, item);
                cell.PopulateLeaderboardRow(kingdomLeague, bucket.Items[rowIndex], position);
                UIUtils.StretchWidgetWidth(cell.transform);
            }
        }

        return cell.gameObject;
    }

    /// <summary>
    /// Looks for the level in this order: the minimum of a league level enroll requirement, the
    /// first such requirement inside a combinator, the league of the first progress entry that has
    /// an alliance, and otherwise 0.
    /// </summary>
    private int GetKingdomLeagueLevel(KingdomLeagueStage stage)
    {
        if (stage.ContestTemplate != null && stage.ContestTemplate.enrollRequirements != null)
        {
            var req = stage.ContestTemplate.enrollRequirements;

            if (req is AllianceLeagueLevelRequirement)
            {
                return ((AllianceLeagueLevelRequirement)req).levelRange.min;
            }

            if (req is RequirementCombinator)
            {
                // Combinator entries are ids resolved through the shared config; the first one
                // that is a league level requirement wins.
                var combinatorRequirements = ((RequirementCombinator)req).requirements_id;
                foreach (var s in combinatorRequirements)
                {
                    var template = Config.Shared.GetRequirementById(s);
                    if (template is AllianceLeagueLevelRequirement)
                    {
                        return ((AllianceLeagueLevelRequirement)template).levelRange.min;
                    }
                }
            }
        }

        foreach (var progress in stage.Progresses)
        {
            if (progress != null && progress.alliance != null)
            {
                return progress.alliance.league;
            }
        }

        return 0;
    }
}
