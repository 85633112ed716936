/*
 * Season tab with a leaderboard/rewards toggle and a countdown to the season's end. Awake reads
 * the end time once from the visible season and hooks the buttons. Update redraws the countdown
 * every frame, and OnEnable always returns to the leaderboard panel.
 */
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using System;
using com.torvinex.wolf.config;

public class GuardianSeasonActiveTab : MonoBehaviour
{
    [SerializeField]
    GameObject leaderboardPanel;

    [SerializeField]
    GameObject rewardsPanel;

    [SerializeField]
    ButtonSymbol leaderboardButton;

    [SerializeField]
    ButtonSymbol rewardsButton;

    [SerializeField]
    UILabel timeLeftLbl;

    DateTime endTime;

    void Awake()
    {
        
        PointsEvent season = UserProfile.Current.GuardianMode.FindVisibleSeason();

        // With no season, endTime stays at default(DateTime), its minimum value, so the span in
        // Update is negative and the label is hidden.
        if (season != null)
        {
            endTime = DateUtils.UnixTimeStampToDateTime(season.eventEndTime);
        }

        if (leaderboardButton)
        {
            leaderboardButton.OnClick += HandleLeaderboardOnClick;
        }

        if (rewardsButton)
        {
            rewardsButton.OnClick += HandleRewardsOnClick;
        }
    }

    void Start()
    {
        // Calling Update here fills the countdown before the first frame.
        Update();
    }

    void OnEnable()
    {
        ShowLeaderboard();
    }
    
    void HandleLeaderboardOnClick(ButtonSymbol button)
    {
        ShowLeaderboard();
    }

    void HandleRewardsOnClick (ButtonSymbol button)
    {
        ShowRewards();
    }

    void ShowLeaderboard()
    {
        GameObjectUtils.SetActiveIfExists(leaderboardPanel, true);
        GameObjectUtils.SetActiveIfExists(rewardsPanel, false);
    }

    void ShowRewards()
    {
        GameObjectUtils.SetActiveIfExists(leaderboardPanel, false);
        GameObjectUtils.SetActiveIfExists(rewardsPanel, true);
    }
    
    void Update()
    {
        if(timeLeftLbl)
        {
            TimeSpan span = endTime - ServerTime.Now;
            // A span of exactly zero is still shown; only a negative span hides the label.
            if (span.TotalSeconds >= 0)
            {
                timeLeftLbl.gameObject.SetActive(true);
                timeLeftLbl.text = DateUtils.CreateFriendlyTimeSpanString(span, String.Empty, false);
            }
            else
            {
                timeLeftLbl.gameObject.SetActive(false);
            }
        }
    }
}
