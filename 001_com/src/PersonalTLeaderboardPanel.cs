/*
 * Personal tournament leaderboard that groups progress entries into reward buckets using the post
 * stage's successful rewards. Each bucket becomes a table section with a reward header. Init
 * stores the tournament and builds the table, and Refresh rebuilds it for the same tournament.
 * With Auto set, Start calls Init with the session's tournament.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class PersonalTLeaderboardPanel : MonoBehaviour
{
	[SerializeField] private SAPooledUITable Table;
	[SerializeField] private LeaderboardItem rowPrefab;
	[SerializeField] private LeaderboardSectionCell sectionPrefab;

	/// <summary>
	/// When true, the panel initialises itself at Start instead of waiting for an Init call.
	/// </summary>
	public bool Auto;

	private PersonalTournamentStage Tournament;

	private List<RewardBucket<PTProgressItemTO>> rewardBuckets;

	private void Start()
	{
		if (Auto)
		{
			Init(Session.Instance.Contests.PersonalTournament);
		}
	}

	public void Init(PersonalTournamentStage tournament)
	{
		Tournament = tournament;
		Populate();
	}

	public void Refresh()
	{
		// Refresh before any Init does nothing.
		if (Tournament == null)
		{
			return;
		}
		Populate();
	}

	private void Populate()
	{
        // The buckets are rebuilt on each call, so a refresh reflects the current progress list.
        rewardBuckets = ContestUtils.GenerateRewardBucket(Tournament.Progresses.ToArray(), Tournament.FindStage(ContestStageType.ContestStagePost).stageSuccessfulRewards);

        var sectionItems = ContestUtils.RewardBucketToSectionList<PTProgressItemTO>(rewardBuckets);

		Table.PopulateSections(sectionItems, PopulateSectionHandle, PopulateSectionRowHandle);
	}

	/// <summary>
	/// Headers always show rewards for level 0; an out-of-range section returns the pooled cell
	/// unfilled.
	/// </summary>
	private GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        var cell = table.GetPooledInstance<LeaderboardSectionCell>(sectionPrefab);

        if (rewardBuckets.Count > sectionIndex)
        {
            UIUtils.StretchWidgetWidth(cell.transform);
            cell.PopulateReward(rewardBuckets[sectionIndex].Rewards, 0);
        }

        return cell.gameObject;
    }

    private GameObject PopulateSectionRowHandle(SAPooledUITable table, PTProgressItemTO item, int sectionIndex, int rowIndex)
    {
        var cell = table.GetPooledInstance<LeaderboardItem>(rowPrefab);

        if (rewardBuckets.Count > sectionIndex)
        {
            var bucket = rewardBuckets[sectionIndex];
            if (bucket.Items.Count > rowIndex)
            {
                var position = ContestUtils.FindPosition(rewardBuckets, item);
                // The row receives one less than the position FindPosition returns.
                cell.Populate(item, position - 1);
                UIUtils.StretchWidgetWidthHack(cell.transform);
            }
        }

        return cell.gameObject;
    }
}
