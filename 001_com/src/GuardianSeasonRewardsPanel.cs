/*
 * Builds a sectioned table of the visible season's leaderboard rewards. Each ordered reward
 * bracket becomes a section header, and its reward ids become the rows. Start returns early,
 * leaving the table empty, when there is no profile or no visible season. The header callback
 * indexes orderedEventRewards, so it must keep the order of the data passed to PopulateSections.
 */
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using System.Collections.Generic;

public class GuardianSeasonRewardsPanel : MonoBehaviour
{
    PointsEvent season;

    [SerializeField]
    UILabel descText;

    [SerializeField]
    SAPooledUITable table;

    [SerializeField]
    LeaderboardEventSectionCell sectionPrefab;

    [SerializeField]
    LeaderboardEventRewardItem rowPrefab;

    List<LeaderboardEventReward> orderedEventRewards;
    
    void Start () 
    {
		if(UserProfile.Current == null)
        {
            return;
        }

        season = UserProfile.Current.GuardianMode.FindVisibleSeason();
        if(season == null)
        {
            return;
        }
        
        PopulateUtil.Populate(descText, Lang.Tran(season.eventRewardDesc));
        // The brackets are ordered by PointsEventExtension using a key built from "arena_event_"
        // and the season id; the section data below follows that order.
        orderedEventRewards = PointsEventExtension.GetOrderedLeaderboardRewards(season.leaderboardRewards, "arena_event_" + season.id);
        
        if (table)
        {
            List<List<string>> data = new List<List<string>>();
            foreach(LeaderboardEventReward section in orderedEventRewards)
            {
                data.Add(new List<string>(section.eventRewardIds));
            }

            table.PopulateSections(data, PopulateSectionHandle, PopulateSectionRowHandle);
        }
    }
    
    public GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        LeaderboardEventSectionCell cell = table.GetPooledInstance(sectionPrefab);
        // Headers use the season's score icon, and their tooltip button is hidden.
        cell.Setup(orderedEventRewards[sectionIndex], -1, season.scoreIcon);
        cell.SetTooltipButtonVisible(false);
        return cell.gameObject;
    }

    public GameObject PopulateSectionRowHandle(SAPooledUITable table, string rewardId, int sectionIndex, int rowIndex)
    {
        com.torvinex.wolf.config.EventReward r = Config.Shared.GetEventRewardById(rewardId);
        // Ids with no matching EventReward config get no cell, and null is returned to the table.
        if (r == null)
        {
            return null;
        }

        LeaderboardEventRewardItem itemCell = table.GetPooledInstance(rowPrefab);
        itemCell.Setup(rewardId, -1, false);
        return itemCell.gameObject;
    }
}
