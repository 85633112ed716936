/*
 * Groups rank-sorted items into reward buckets and answers questions about those buckets, such as
 * an item's position and the total count. GenerateRewardBucket maps each reward's inclusive
 * 1-based rank range onto item indexes and merges consecutive ranks with identical reward lists,
 * and the other bucket helpers read its output. Separate helpers project a contest's final end
 * time across its remaining stages and build league names and icons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;

public static class ContestUtils
{
    /// <summary>
    /// sortedItems must already be in rank order, since index 0 is treated as rank 1.
    /// </summary>
    public static List<RewardBucket<Item>> GenerateRewardBucket<Item>(Item[] sortedItems, BaseReward[] rewardsArr)
    {
        var len = sortedItems.Length;  // Total amount of items to assign rewards to
        var ranksRewards = new List<BaseReward>[len];

        // Initialise
        for (var i = 0; i < len; i++)
        {
            ranksRewards[i] = new List<BaseReward>();
        }

        // Go through each reward and add them to rank mapping
        int rewardsCount = rewardsArr.Length;
        int rewardIndex = 0;
        while (rewardIndex < rewardsCount)
        {
            var reward = rewardsArr[rewardIndex];
            for (var iRank = reward.minRank; iRank <= reward.maxRank; iRank++)
            {
                var index = iRank - 1;
                // Ranks below 1 or beyond the item count are ignored, so a reward range may be
                // wider than the list.
                if (index >= 0 && index < len)
                {
                    ranksRewards[index].Add(reward);
                }
            }
            rewardIndex += 1;
        }

        // For each rank add it to the appropriate bucket, create new buckets for each change in rewards
        var reportBuckets = new List<RewardBucket<Item>>();
        RewardBucket<Item> reportBucket = null;
        var lastRewards = (List<BaseReward>) null;
        for (var iRank = 0; iRank < len; iRank++)
        {
            var rewards = ranksRewards[iRank];
            // Buckets split wherever the reward list changes. SequenceEqual compares rewards in
            // order using their default equality, and ranks with no reward form buckets with an
            // empty list. Example: 5 items, reward A for ranks 1-2 and B for ranks 3-10 give
            // buckets [0..1] with A and [2..4] with B.
            if (lastRewards != null && rewards.SequenceEqual(lastRewards)) // No change in rewards, add the guy to the same bucket
            {
                reportBucket.Items.Add(sortedItems[iRank]);
                reportBucket.MaxRank = iRank;
            } else  // Have a change in rewards, start a new bucket
            {
                reportBucket = new RewardBucket<Item>();
                reportBucket.Rewards = rewards;
                reportBucket.Items = new List<Item>();
                reportBucket.Items.Add(sortedItems[iRank]);
                // MinRank and MaxRank hold 0-based indexes, not 1-based ranks.
                reportBucket.MinRank = iRank;
                reportBucket.MaxRank = iRank;
                reportBuckets.Add(reportBucket);
                lastRewards = rewards;
            }
        }
        return reportBuckets;
    }

    public static List<List<Item>> RewardBucketToSectionList<Item>(List<RewardBucket<Item>> list)
    {
        var sections = new List<List<Item>>();
        foreach (var bucket in list)
        {
            sections.Add(new List<Item>(bucket.Items));
        }
        return sections;
    }

    public static int FindPosition<Item>(List<RewardBucket<Item>> list, Item item)
    {
        // Returns a 1-based position by adding up the sizes of earlier buckets. Example: sizes 2
        // and 3, with the item second in the second bucket, give 1 + 2 + 1 = 4; an item that is
        // not found gives the total plus one.
        var pos = 1;
        foreach (var bucket in list)
        {
            var bucketIdx = bucket.Items.IndexOf(item);
            if (bucketIdx >= 0)
            {
                pos += bucketIdx;
                break;
            } else
            {
                pos += bucket.Items.Count;
            }
        }
        return pos;
    }

    public static int GetTotal<Item>(List<RewardBucket<Item>> list)
    {
        var total = 0;
        foreach (var bucket in list)
        {
            total += bucket.Items.Count;
        }
        return total;
    }

    /// <summary>
    /// Calculate an end time that'll take after taking all subsequent stages after this one.
    /// </summary>
    /// <param name="contest">The contest stage you're calculating from.</param>
    public static DateTime CalcFinalEndTime(ContestStageBase contest)
    {
        if (contest.StageTemplate != null)
        {
            DateTime end;
            // Starts from this stage's expiry when it has a duration, or from now otherwise, then
            // adds every later stage's positive duration; the current stage is matched by
            // reference. Example: expiry 12:00 and later stages of 3600 and 0 seconds give 13:00.
            // With no stage template the result is DateTime.MaxValue.
            if (ConfigUtils.Resolve(contest.StageTemplate.envDurationSeconds, 0) > 0)
            {
                end = contest.ExpireTime;
            } else
            {
                end = Wolf.BasicServerTime.Instance.GetCurrentTime();
            }

            var targetStages = contest.ContestTemplate.stages;
            var stageIdx = Array.FindIndex(targetStages, s => s == contest.StageTemplate);
            if (stageIdx >= 0)
            {
                for (var i = stageIdx+1; i < targetStages.Length; i++)  // For all stages after this one
                {
                    var stageTemplate = targetStages[i];
                    if (ConfigUtils.Resolve(stageTemplate.envDurationSeconds, 0) > 0)
                    {
                        end = end.AddSeconds(ConfigUtils.Resolve(stageTemplate.envDurationSeconds, 0));
                    }
                }
            }
            return end;
        } else
        {
            return DateTime.MaxValue;
        }
    }

    public static string GetPersonalLeagueName(int leagueNum)
    {
        return Lang.Tran("tournament-" + leagueNum, "Tournament " + leagueNum);
    }

    public static string GetAllianceLeagueName(int leagueNum)
    {
        return Lang.Tran("league-" + leagueNum, "League " + leagueNum);
    }

    public static UnityAsset GetAllianceLeagueIcon(int leagueNum)
    {
        var icons = Config.UIConfig.kingdomLeagueIcons;
        // leagueNum indexes the config icon array directly; numbers at or past the array's length
        // give null.
        if (icons != null && icons.Length > leagueNum)
        {
            return icons[leagueNum];
        }
        else
        {
            return null;
        }
    }
}
