/*
 * Intro dialog for the visible guardian season. It destroys itself if there is no season.
 * Otherwise it lists the top-tier rewards and sets the description and title, then counts down to
 * the season end each frame. ContinueClicked opens the main guardian dialog and closes this one,
 * and closing from the background does nothing.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;

public class GuardianSeasonIntroDialog : BaseDialog
{
    [SerializeField]
    UILabel timeLeft;

    [SerializeField]
    UILabel titleText;

    [SerializeField]
    UILabel descText;

    [SerializeField]
    SAPooledUITable rewardsTable;

    [SerializeField]
    LeaderboardEventRewardItem rewardPrefab;

    DateTime eventEndTime;

    protected override void Start()
    {
        base.Start();
        PointsEvent season = Session.Instance.Profile.GuardianMode.FindVisibleSeason();
        
        if (season == null)
        {
            Destroy(gameObject);
            return;
        }

        eventEndTime = DateUtils.UnixTimeStampToDateTime(season.eventEndTime);

        
        List<string> rewards = new List<string>();
        foreach(LeaderboardEventReward r in season.leaderboardRewards)
        {
            // Only brackets whose minRank or minPoints is 1 contribute rewards; a bracket with
            // minRank 1 adds all its eventRewardIds, and an id appearing in two such brackets is
            // added twice.
            if(r.minRank == 1 || r.minPoints == 1)
            {
                rewards.AddRange(r.eventRewardIds);
            }
        }

        if (rewardsTable && rewardPrefab)
        {
            rewardsTable.Populate<LeaderboardEventRewardItem, string>(rewardPrefab, rewards, PopulateReward);
        }

        PopulateUtil.Populate(descText, Lang.Tran(season.eventDescription));

        // The season name goes to the dialog's own title label if one is assigned, otherwise to
        // the dialog header.
        if (titleText)
        {
            titleText.text = Lang.Tran(season.eventName);
        }
        else if (Dialog)
        {
            Dialog.Title = Lang.Tran(season.eventName);
        }

        Update();
    }

    void PopulateReward(LeaderboardEventRewardItem view, string item)
    {
        view.Setup(item, -1, false);
    }

    protected override void Update()
    {
        base.Update();

        if (timeLeft)
        {
            // The span is not clamped, so after the end time a negative span is passed to the
            // formatter.
            TimeSpan span = eventEndTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
            timeLeft.text = DateUtils.CreateFriendlyTimeSpanString(span, String.Empty, false);
        }
    }

    /// <summary>
    /// The empty override means a close request from the background leaves this dialog open.
    /// </summary>
    public override void CloseFromBackground()
    {
        // no-op
    }

    public void ContinueClicked()
    {
        UserProfile.Current.GuardianMode.ShowMainDialog();
        Close();
    }
}
