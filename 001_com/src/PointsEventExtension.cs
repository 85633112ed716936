using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using comms;
using UnityEngine;
using Wolf;

/// <summary>
/// Queries and helpers over the live-config points events. Timestamps are Unix milliseconds, and
/// every time window is start-inclusive and end-exclusive.
/// </summary>
public static class PointsEventExtension
{

    #region Data methods

    // Return the first active PointsEvent that has a visible leaderboard or totaliser
    public static PointsEvent GetVisibleLeaderboardOrTotaliserEvent(long timeStamp)
    {
        // With the flag off, no event is ever returned, whatever the config holds.
        if (!FeatureFlags.CheckFlag("pointsEvents", false))
        {
            return null;
        }

        // Returns the first match in config order, not the soonest or latest event.
        var result = Array.Find(Config.LiveConfig.pointsEvents, x => (x.hasTotaliser || x.hasLeaderboard) && x.IsVisible(timeStamp) && x.CheckStatus());

        return result;
    }

    // Returns all events
    public static PointsEvent[] GetAllEvents()
    {
        return Config.LiveConfig.pointsEvents;
    }

    // Returns all events that are currently active
    public static PointsEvent[] GetAllActiveEvents(long timeStamp)
    {
        if (!FeatureFlags.CheckFlag("pointsEvents", false))
        {
            // Callers get an empty array rather than null, so they can iterate without a check.
            return new PointsEvent[0];
        }

        return Array.FindAll(Config.LiveConfig.pointsEvents, x => x.IsActive(timeStamp) && x.CheckStatus());
    }

    // Returns all events that use the specified stat
    public static PointsEvent[] GetAllEventsForStat(string statId, long timeStamp)
    {
        if (!FeatureFlags.CheckFlag("pointsEvents", false))
        {
            return new PointsEvent[0];
        }

        // The window runs from event start to visible end, not from visible start, so an event
        // still matches after it ends while it stays visible. It does not match before it starts.
        return Array.FindAll(Config.LiveConfig.pointsEvents, x => (x.hasLeaderboard || x.hasTotaliser) && x.statId == statId && timeStamp >= (long)x.eventStartTime && timeStamp < (long)x.visibleEndTime && x.CheckStatus());
    }

    // Checks to see if the event is available according to its live status
    public static bool CheckStatus(this PointsEvent pointsEvent)
    {
        // Staging events are shown only to debug profiles. Any other status is always hidden.
        return (pointsEvent.liveStatus == LiveStatus.Live) || (pointsEvent.liveStatus == LiveStatus.Staging && Session.Instance.Profile.IsDebug);
    }

    /// <summary>
    /// The visible window is separate from the active window, so an event can be visible before it
    /// starts or after it ends.
    /// </summary>
    public static bool IsVisible(this PointsEvent pointsEvent, long timeStamp)
    {
        return (timeStamp >= (long)pointsEvent.visibleStartTime && timeStamp < (long)pointsEvent.visibleEndTime);
    }

    // Checks to see if the event is active right now
    public static bool IsActive(this PointsEvent pointsEvent, long timeStamp)
    {
        return timeStamp >= (long)pointsEvent.eventStartTime && timeStamp < (long)pointsEvent.eventEndTime;
    }

    public static bool IsStarted(this PointsEvent pointsEvent, long timeStamp)
    {
        return timeStamp >= (long)pointsEvent.eventStartTime;
    }

    // Returns the next time something about this event changes state
    public static DateTime? GetNextChangeTime(this PointsEvent pointsEvent, DateTime serverTime)
    {
        // Converts to Unix ms so the value compares with the config timestamps.
        long timeStamp = DateUtils.DateTimeToUnixMSTimestamp(serverTime);
        DateTime? nextChange = null;

        if (timeStamp < (long)pointsEvent.eventStartTime)
        {
            nextChange = DateUtils.UnixTimeStampToDateTime((long)pointsEvent.eventStartTime);
        }
        else if (timeStamp < (long)pointsEvent.eventEndTime)
        {
            nextChange = DateUtils.UnixTimeStampToDateTime((long)pointsEvent.eventEndTime);
        }

        // Null once the event has ended, so nothing is left to schedule.
        return nextChange;
    }

    // Calculates the current progress for achieving the given reward - i.e. the current score relative to the score required for the specified reward, minus the score required for the previous lowest reward
    public static bool CalcTotaliserProgress(this PointsEvent pointsEvent, TotaliserReward reward, int balance, out float progress)
    {
        // Sorts a copy so the config array order is never changed. The comparer subtracts values,
        // which assumes the point thresholds are small enough not to overflow int.
        var sorted = new TotaliserReward[pointsEvent.totaliserRewards.Length];
        Array.Copy(pointsEvent.totaliserRewards, sorted, sorted.Length);
        Array.Sort(sorted, (x, y) => x.eventPointsRequired - y.eventPointsRequired);

        // Reference lookup. A reward that is not in this event gives -1, so prevMin becomes 0.
        var index = Array.IndexOf(sorted, reward);
        var prevMin = (index <= 0 ? 0 : sorted[index - 1].eventPointsRequired);

        // need to protect against cases where the score has been lowered on config changes
        if (balance < prevMin)
        {
            progress = 0f;
            return false;
        }
        
        // For example, prevMin 100, required 300 and balance 200 give 0.5. Balances at or above
        // the required score clamp to 1. If two rewards share a threshold, the divisor is 0.
        progress = Mathf.Clamp01((float)(balance - prevMin) / (float)(reward.eventPointsRequired - prevMin));
        // True only for the tier the balance is currently working towards.
        var selected = (balance >= prevMin && balance < reward.eventPointsRequired);
        return selected;
    }

    // Searches through the point event specified and finds the rewards at which the given score would fall between
    public static void FindTotaliserRewards(this PointsEvent pointsEvent, int score, out TotaliserReward fromReward, out TotaliserReward toReward)
    {
        var sorted = new TotaliserReward[pointsEvent.totaliserRewards.Length];
        Array.Copy(pointsEvent.totaliserRewards, sorted, sorted.Length);
        Array.Sort(sorted, (x, y) => x.eventPointsRequired - y.eventPointsRequired);

        fromReward = null;
        toReward = null;

        // toReward is the first threshold strictly above the score. If the score meets the highest
        // threshold, both outputs stay null. Below the lowest threshold, only toReward is set.
        var index = Array.FindIndex(sorted, x => (x.eventPointsRequired > score));
        if (index >= 0)
        {
            toReward = sorted[index];
            if (index - 1 >= 0)
            {
                fromReward = sorted[index - 1];
            }
        }
    }

    // returns the statId prefixed by the eventId, i.e. when requesting a leaderboard that belongs to a specific event, we have to use the event id prefix in order for the correct set to be selected
    public static string GetPrefixedStatId(this PointsEvent pointsEvent)
    {
        // For example, id "e1" and statId "kills" give "e1:kills".
        return pointsEvent.id + ":" + pointsEvent.statId;
    }

    #endregion // Data methods

    #region Purchasing

    public static ResourceType GetPurchaseResource(this PointsEvent pointsEvent)
    {
        var stat = Config.Shared.GetPlayerStatById(pointsEvent.statId);
        // NA marks a stat with no purchase resource, and CanPurchase then returns false.
        return stat != null ? stat.purchaseResource : ResourceType.NA;
    }

    public static bool CanPurchase(this PointsEvent pointsEvent, long timeStamp)
    {
        // Purchases stay allowed after the event ends. Only the start time is checked.
        if (!IsStarted(pointsEvent, timeStamp))
        {
            return false;
        }

        var resType = GetPurchaseResource(pointsEvent);
        if (resType == ResourceType.NA || pointsEvent.resourceBuyCost <= 0f)
        {
            return false;
        }

        return true;
    }

    public static UnityAsset GetScoreIcon(this PointsEvent pointsEvent)
    {
        if (!string.IsNullOrEmpty(pointsEvent.scoreIcon))
        {
            return Config.Shared.GetUnityAssetById(pointsEvent.scoreIcon);
        }
        
        // Falls back to the icon of the event's resource type when no score icon is configured.
        return ResourceAmountSymbol.GetIconAsset(pointsEvent.resourceType);
    }

    public static int GetCurrentScore(this PointsEvent pointsEvent)
    {
        // The stored score is cast to int, so values past int range would wrap.
        int score = (int)Session.Instance.EventScores.GetScore(pointsEvent);
        return score;
    }

    public static int CalcMaxRewardScore(this PointsEvent pointsEvent)
    {
        // Starts at 0, so an event with no rewards returns 0.
        var maxScore = 0;
        foreach (var r in pointsEvent.totaliserRewards)
        {
            maxScore = Mathf.Max(maxScore, r.eventPointsRequired);
        }
        return maxScore;
    }

    public static void PurchaseReward(this PointsEvent pointsEvent, TotaliserReward reward, Action onComplete)
    {
        // point purchasing is handled differently if its a kingdom event. The points are just bought, and the dialog used to complete the transaction. Eventually all points event mechanics may migrate to this method
        if (pointsEvent.eventType == LeaderboardEventType.Kingdom && pointsEvent.resourceBuyIncrement > 0)
        {
            BuyPointsDialog.Show(pointsEvent, onComplete);
            return;
        }

        var balance = GetCurrentScore(pointsEvent);
        var needed = reward.eventPointsRequired;
        // If the balance already meets the requirement, the deficit is zero or negative and is
        // passed on unchanged.
        var deficit = needed - balance;

        pointsEvent.PurchaseResource(deficit, onComplete);
    }

    /// <summary>
    /// Asks the requirement system to raise the purchase resource to its current balance plus
    /// amount. Only on success is the event score credited locally by the same amount.
    /// </summary>
    public static void PurchaseResource(this PointsEvent pointsEvent, int amount, Action onComplete)
    {
        var resType = GetPurchaseResource(pointsEvent);
        var balanceR = Session.Instance.Profile.Resources.Get(resType);
        var newBalanceR = balanceR + amount;

        var res = ConfigUtils.CreateResource(resType, newBalanceR);

        var pred = ResourcePredicate.Create(res);
        pred.pointsEvent = pointsEvent;

        var eval = Requirements.Eval(pred);
        // onComplete is never called on failure.
        eval.Act(result =>
        {
            if (result.Success)
            {
                var curTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
                var es = Session.Instance.EventScores;
                es.AddScore(pointsEvent.statId, curTime, amount);

                if (onComplete != null)
                {
                    onComplete();
                }
            }
        });
    }

    #endregion // Purchasing

    #region Countdown

    public static void SetupCountdown(PointsEvent pointsEvent, Countdown countDown, long timeStamp)
    {
        if (timeStamp < (long)pointsEvent.eventStartTime)
        {
            countDown.SetFormatTran("points-event-countdown-pre");
            countDown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)pointsEvent.eventStartTime));
        }
        else if (timeStamp < (long)pointsEvent.eventEndTime)
        {
            countDown.SetFormatTran("points-event-countdown-active");
            countDown.SetTargetTime(DateUtils.UnixTimeStampToDateTime((long)pointsEvent.eventEndTime));
        }
        else
        {
            countDown.SetFormatTran("points-event-countdown-post");
            // Once the event is over, the target is set a year ahead so the countdown never
            // reaches zero.
            var endTime = DateTime.Now;
            endTime = endTime.AddYears(1);
            countDown.SetTargetTime(endTime);
        }
    }

    #endregion // Countdown

    #region Rewards

    /// <summary>
    /// eventId is not used in the ordering.
    /// </summary>
    public static List<LeaderboardEventReward> GetOrderedLeaderboardRewards(this LeaderboardEventReward[] leaderboardEventRewards, string eventId)
    {
        var orderedReward = new List<LeaderboardEventReward>(leaderboardEventRewards);
        orderedReward.Sort(RewardSorter);

        return orderedReward;
    }

    /// <summary>
    /// Rank-tier rewards (minRank &gt; 0) come first, in ascending rank. Points rewards follow,
    /// from highest minPoints to lowest.
    /// </summary>
    static int RewardSorter(LeaderboardEventReward a, LeaderboardEventReward b)
    {
        if (a.minRank > 0 && b.minRank > 0) // both are tier rewards
        {
            return (a.minRank).CompareTo(b.minRank);
        }

        if (a.minRank > 0) // first is a tier reward, second is not
        {
            return -1;
        }

        if (b.minRank > 0) // second is a tier, first is not
        {
            return 1;
        }

        return (b.minPoints).CompareTo(a.minPoints);
    }

    public static int FindLeaderboardEventRewardIndexForRank(this List<LeaderboardEventReward> sortedReward, int rank, long score)
    {
        if (sortedReward != null)
        {
            // A matching rank tier takes priority over any points band.
            var ret = sortedReward.FindIndex(x => (x.minRank > 0 && rank >= x.minRank && rank <= x.maxRank));
            if (ret >= 0)
            {
                return ret;
            }
            
            // A maxPoints of 0 means the band has no upper limit. Returns -1 when nothing matches,
            // which puts the item in section -1.
            return sortedReward.FindIndex(x => (x.minPoints > 0 && score >= x.minPoints && (x.maxPoints == 0 || score <= x.maxPoints)));
        }

        return -1;
    }

    /// <summary>
    /// Flattens the grouped items into parallel section lists. The item and reward lists always
    /// stay the same length, and a reward is null for section -1 or any index out of range.
    /// </summary>
    public static void RebuildSections<T>(List<List<T>> itemsInRewardSections, List<LeaderboardEventReward> rewardSections, Dictionary<int, List<T>> itemsByRewardSectionIndex, List<LeaderboardEventReward> orderedRewards)
    {
        itemsInRewardSections.Clear();
        rewardSections.Clear();

        var indexesExisting = new List<int>(itemsByRewardSectionIndex.Keys);
        indexesExisting.Sort((a, b) => a.CompareTo(b));

        // needed for tier based rewards where the reward was purposely added last, so that it is not overwritten by points based reward if a score falls in the points range	
        if (indexesExisting.Count > 0)
        {
            if (indexesExisting[0] == -1)
            {
                indexesExisting.RemoveAt(0);
                indexesExisting.Add(-1);
            }
        }

        // Empty or null groups are skipped, so section indexes do not line up with reward indexes.
        for (var i = 0; i < indexesExisting.Count; ++i)
        {		
            var index = indexesExisting[i];
            var set = itemsByRewardSectionIndex[index];

            if (set != null && set.Count > 0)
            {
                itemsInRewardSections.Add(set);

                LeaderboardEventReward reward = null;
                if (orderedRewards != null && index >= 0 && index < orderedRewards.Count)
                {
                    reward = orderedRewards[index];
                }

                rewardSections.Add(reward);
            }
        }
    }

    #endregion // Rewards

    // Reward for win condition

    public static ResourceDropCondition GetDropConditionFromBattleType(this BattleType battleType)
    {
        switch (battleType)
        {
            case BattleType.BTPvP:
                return ResourceDropCondition.DropCondPVPWin;
            case BattleType.BTGuardian:
                return ResourceDropCondition.DropCondArenaWin;
            case BattleType.BTWar:
                return ResourceDropCondition.DropCondWarWin;
            case BattleType.BTDailyCampaign:
                return ResourceDropCondition.DropCondDailyCampaignWin;
            default:
                return ResourceDropCondition.DropCondNone;
        }
    }
}
