/*
 * Builds a sectioned table of guardian battle rewards, with one section per honour bracket from
 * live config. Each section holds that bracket's per-difficulty rewards as rows. Start sorts the
 * brackets by fromHonour, highest first, and passes the table two callbacks. The section callback
 * reads orderedRewards by index, so that list must stay in the same order as the data handed to
 * PopulateSections.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class GuardianBattleRewardsPanel : MonoBehaviour
{
    PointsEvent season;
    [SerializeField]
    SAPooledUITable table;
    [SerializeField]
    LeaderboardEventSectionCell sectionPrefab;
    [SerializeField]
    GuardianBattleRewardCell rowPrefab;

    List<GuardianRewardConfig> orderedRewards;

    void Start () 
    {        
        // Sorting a copy leaves the order of the live config list untouched.
        orderedRewards = new List<GuardianRewardConfig>(Config.LiveConfig.guardianRewards);
        orderedRewards.Sort((GuardianRewardConfig a, GuardianRewardConfig b) =>
            {
                // descending
                return b.fromHonour.CompareTo(a.fromHonour);
            });
        
        if (table)
        {
            List<List<GuardianRewardDifficultyConfig>> data = new List<List<GuardianRewardDifficultyConfig>>();
            foreach(GuardianRewardConfig section in orderedRewards)
            {
                data.Add(new List<GuardianRewardDifficultyConfig>(section.rewardsForDifficulty));
            }

            table.PopulateSections<GuardianRewardDifficultyConfig>(data, PopulateSectionHandle, PopulateSectionRowHandle);
        }
	}

    public GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        LeaderboardEventSectionCell cell = table.GetPooledInstance(sectionPrefab);
        GuardianRewardConfig config = orderedRewards[sectionIndex];
        
        // The first section passes 0 as min; each later section passes one less than the preceding
        // (higher) bracket's fromHonour.
        int max = config.fromHonour;
        int min = 0;
        if (sectionIndex > 0)
        {
            min = orderedRewards[sectionIndex - 1].fromHonour - 1;
        }

        string textAmount = LeaderboardEventSectionCell.GetTextForScoreRange(max, min);

        cell.SetCustomIconAndText(Config.UIConfig.honorGuardianIcon_id, textAmount);
        cell.SetTooltipButtonVisible(false);

        return cell.gameObject;
    }

    /// <summary>
    /// Rows need only the difficulty config, so sectionIndex and rowIndex are unused.
    /// </summary>
    public GameObject PopulateSectionRowHandle(SAPooledUITable table, GuardianRewardDifficultyConfig diffconfig, int sectionIndex, int rowIndex)
    {
        GuardianBattleRewardCell cell = table.GetPooledInstance(rowPrefab);
        cell.Setup(diffconfig);

        return cell.gameObject;
    }
}
