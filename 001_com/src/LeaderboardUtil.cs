/*
 * Static helpers for leaderboard records. They re-rank pages so tied scores share a place, pick
 * the resource icon for each leaderboard type, and read a score that may be held in a 32-bit or a
 * 64-bit field.
 */
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public static class LeaderboardUtil
{
    /// <summary>
    /// Ties share a rank and the ranks after a tie are skipped, continuing from the item before the
    /// page. For example, preceding rank 30 with score 100 and page scores 100, 90, 90, 80 give 30,
    /// 32, 32, 34. Both position and rewardPosition are overwritten.
    /// </summary>
    public static void GroupSameScore(com.torvinex.wolf.model.AllianceSearchTO preceedingItem, IList<com.torvinex.wolf.model.AllianceSearchTO> items)
    {
        int positionBase = preceedingItem == null ? 0 : preceedingItem.position;
        int position = positionBase;
        // With no preceding item, -1 makes the first score differ, so the first item gets rank 1.
        int lastScore = preceedingItem == null ? -1 : preceedingItem.score;
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            if (item.score != lastScore)
                position = positionBase + i + 1;
            item.position = position;
            item.rewardPosition = position;
            lastScore = item.score;
        }
    }

    public static void GroupSameScore(com.torvinex.wolf.model.PlayerLeaderBoardItemTO preceedingItem, IList<com.torvinex.wolf.model.PlayerLeaderBoardItemTO> items)
    {
        int positionBase = preceedingItem == null ? 0 : preceedingItem.position;
        int position = positionBase;
        int lastScore = preceedingItem == null ? -1 : preceedingItem.score;
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            if (item.score != lastScore)
                position = positionBase + i + 1;
            item.position = position;
            item.rewardPosition = position;
            lastScore = item.score;
        }
    }

    /// <summary>
    /// These record types cannot be grouped; the call logs an error and leaves the items unchanged.
    /// </summary>
    public static void GroupSameScore(AllianceProjectDonationTO preceedingItem, IList<AllianceProjectDonationTO> items)
    {
        Logger.Error(ErrorCodes.LeaderboardLoad, "Unable to group positions on leaderboard using AllianceProjectDonationTO");
    }

    public static void GroupSameScore(AllianceMember preceedingItem, IList<AllianceMember> items)
    {
        Logger.Error(ErrorCodes.LeaderboardLoad, "Unable to group positions on leaderboard using AllianceMember");
    }

    /// <summary>
    /// Types not listed map to ResourceType.NA.
    /// </summary>
    public static ResourceType GetResourceType(this LeaderboardType type)
    {
        switch (type)
        {
            case LeaderboardType.DailyPlatinum:
            case LeaderboardType.RelicDonations:
            case LeaderboardType.DailyPlatinumYesterday:
                return ResourceType.Platinum;
            case LeaderboardType.PlayerHonour:
            case LeaderboardType.AllianceRank:
            case LeaderboardType.EliteLeaderboard:
            case LeaderboardType.EliteLeaderboardByStreak:
            case LeaderboardType.EliteLeaderboardAllTime:
            case LeaderboardType.EliteLeaderboardByStreakAllTime:
                return ResourceType.Honour;
            default:
                return ResourceType.NA;
        }
    }

    /// <summary>
    /// Takes the larger of the two fields, e.g. score 5 and score64 0 give 5, while score 0 and
    /// score64 5000000000 give the 64-bit value.
    /// </summary>
    public static long GetScore(this PlayerLeaderBoardItemTO item)
    {
        long score = item.score;
        long score64 = item.score64;
        long scoreValue = score64 > score ? score64 : score;
        return scoreValue;
    }

    public static long GetScore(this AllianceSearchTO item)
    {
        long score = item.score;
        long score64 = item.score64;
        long scoreValue = score64 > score ? score64 : score;
        return scoreValue;
    }
}
