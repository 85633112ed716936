/*
 * Pre-season tab for the visible guardian season. It destroys itself if there is no season,
 * otherwise it lists the top-tier rewards and the description. Each frame it counts down to the
 * season's start rather than its end.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;

using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class GuardianSeasonPreTab : MonoBehaviour
{
    [SerializeField]
    UILabel timeLeft;

    [SerializeField]
    UILabel descText;

    [SerializeField]
    SAPooledUITable rewardsTable;

    [SerializeField]
    LeaderboardEventRewardItem rewardPrefab;

    DateTime eventStartTime;

    protected void Start()
    {
        PointsEvent season = Session.Instance.Profile.GuardianMode.FindVisibleSeason();
        if (season == null)
        {
            Destroy(gameObject);
            return;
        }

        // The countdown target is the season start, unlike the intro dialog, which counts down to
        // the end.
        eventStartTime = DateUtils.UnixTimeStampToDateTime(season.eventStartTime);

        List<string> rewards = new List<string>();
        foreach (LeaderboardEventReward r in season.leaderboardRewards)
        {
            // Uses the same top-tier selection as the intro dialog: brackets whose minRank or
            // minPoints is 1.
            if (r.minRank == 1 || r.minPoints == 1)
            {
                rewards.AddRange(r.eventRewardIds);
            }
        }

        if (rewardsTable && rewardPrefab)
        {
            rewardsTable.Populate<LeaderboardEventRewardItem, string>(rewardPrefab, rewards, PopulateReward);
        }
        PopulateUtil.Populate(descText, Lang.Tran(season.eventDescription));

        // Calling Update here fills the countdown before the first frame; Update is a plain Unity
        // message on this MonoBehaviour, not an override.
        Update();
        
    }

    void PopulateReward(LeaderboardEventRewardItem view, string item)
    {
        view.Setup(item, -1, false);
    }

    protected void Update()
    {
        if (timeLeft)
        {
            TimeSpan span = eventStartTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
            timeLeft.text = DateUtils.CreateFriendlyTimeSpanString(span, String.Empty, false);
        }
    }
}
