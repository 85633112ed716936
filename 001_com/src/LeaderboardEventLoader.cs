/*
 * Drives a leaderboard event screen for a given row type T. Setup copies widget references out of
 * a LeaderboardEventListCreator and then calls RefreshLeaderboardEvent, which fills titles,
 * descriptions, images and countdowns from the LeaderboardEvent and picks the row prefab by event
 * type. Which panels are visible depends on two pieces of shared state: the time state, derived
 * from server time against the event's visibility and run windows, and the current view, either
 * list or awards. RefreshView turns that pair into SetActive calls. Callers poll
 * RefreshViewIfNecessary to catch time-state changes, and subclasses report the player's rank
 * through UpdatePlayerPosition, which also sets the reward panel's highlighted tier.
 */
using com.torvinex.wolf.commands;
using TorviNex.Lang;
using UnityEngine;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System;
using comms;

abstract class LeaderboardEventLoader<T> : LeaderboardLoader<T> where T : class
{
    protected LeaderboardEventSectionCell leaderboardSectionPrefab;
    /// <summary>
    /// Rewards in the order GetOrderedLeaderboardRewards returns for this event's key.
    /// UpdatePlayerPosition searches this list by rank and score to get the reward panel's 1-based
    /// tier.
    /// </summary>
    protected List<LeaderboardEventReward> orderedEventRewards = new List<LeaderboardEventReward>();
    UILabel eventTitleLabel;
    UILabel eventDescriptionLabel;
    UIScalingSprite eventImage;
    Countdown eventCountdown;
    GameObject eventCountdownRoot;
    GameObject eventFinishedRoot;
    GameObject leaderboardListPanelRoot;
    GameObject leaderboardAwardsPanelRoot;
    GameObject detailsPanelListRoot;
    GameObject detailsPanelAwardsRoot;
    ButtonSymbol showAwardPanelButton;
    ButtonSymbol showLeaderboardPanelButton;
    UILabel positionLabel;
    ResourceAmountSymbol positionScoreSymbol;
    protected LeaderboardEventRewardLoader rewardPanel;
    /// <summary>
    /// Set by UpdatePlayerPosition to the first reward in the event's raw rewards array whose rank
    /// range holds the player's position, or to null when none does.
    /// </summary>
    protected LeaderboardEventReward playerCurrentReward;
    /// <summary>
    /// Once set, nothing in this class clears it. It gates the position widgets in the awards view.
    /// </summary>
    protected bool hasPlayerPosition;

    GameObject positionRoot;
    GameObject positionDescriptionRoot;
    GameObject eventImageRoot;

    GameObject preEventRoot;
    Countdown preEventCountdown;
    UIScalingSprite preEventBGImage;
    UIScalingSprite preEventFGImage;
    UILabel preEventTitleLabel;
    UILabel preEventDescriptionLabel;
    ButtonSymbol preShowAwardPanelButton;


    protected LeaderboardEventListCreator leaderboardEventListCreator;
    protected LeaderboardEvent leaderboardEvent;
    protected eView currentView;

    /// <summary>
    /// Derived by GetCurrentTimeState. PreStart has no case of its own in RefreshView's switch, so
    /// it leaves every flag false, and that is what shows the pre-event art.
    /// </summary>
    protected enum eTimeState
    {
        OutsideTime,
        PreStart,
        Started,
        Ended
    }

    /// <summary>
    /// Cached so that RefreshViewIfNecessary can tell when server time has crossed one of the
    /// event's boundaries.
    /// </summary>
    protected eTimeState timeState;

    protected enum eView
    {
        Init,
        LeaderboardList,
        Awards
    }

    /// <summary>
    /// Must run before RefreshLeaderboardEvent is called on its own, because that method reads the
    /// row prefabs from the stored creator. The creator argument must not be null.
    /// </summary>
    public virtual void Setup(LeaderboardEventListCreator _leaderboardEventListCreator)
    {
        leaderboardEventListCreator = _leaderboardEventListCreator;

        leaderboardEvent = leaderboardEventListCreator.LeaderboardEvent;

        eventTitleLabel = leaderboardEventListCreator.EventTitleLabel;
        eventDescriptionLabel = leaderboardEventListCreator.EventDescriptionLabel;
        eventImage = leaderboardEventListCreator.EventImage;
        eventCountdown = leaderboardEventListCreator.EventCountdown;
        eventCountdownRoot = leaderboardEventListCreator.EventCountdownRoot;
        eventFinishedRoot = leaderboardEventListCreator.EventFinishedRoot;
        leaderboardSectionPrefab = leaderboardEventListCreator.LeaderboardSectionPrefab;
        leaderboardListPanelRoot = leaderboardEventListCreator.LeaderboardListPanelRoot;
        leaderboardAwardsPanelRoot = leaderboardEventListCreator.LeaderboardAwardsPanelRoot;
        detailsPanelListRoot = leaderboardEventListCreator.DetailsPanelListRoot;
        detailsPanelAwardsRoot = leaderboardEventListCreator.DetailsPanelAwardsRoot;
        showAwardPanelButton = leaderboardEventListCreator.ShowAwardPanelButton;
        showLeaderboardPanelButton = leaderboardEventListCreator.ShowLeaderboardPanelButton;
        positionLabel = leaderboardEventListCreator.PositionLabel;
        positionScoreSymbol = leaderboardEventListCreator.PositionScoreSymbol;
        StickyWidget = leaderboardEventListCreator.StickyWidget;
        rewardPanel = leaderboardEventListCreator.RewardPanel;

        // New design with preRoot art.
        positionRoot = leaderboardEventListCreator.PositionRoot;
        positionDescriptionRoot = leaderboardEventListCreator.PositionDescriptionRoot;
        eventImageRoot = leaderboardEventListCreator.EventImageRoot;
        preEventRoot = leaderboardEventListCreator.PreEventRoot;
        preEventCountdown = leaderboardEventListCreator.PreEventCountdown;
        preEventBGImage = leaderboardEventListCreator.PreEventBGImage;
        preEventFGImage = leaderboardEventListCreator.PreEventFGImage;
        preEventTitleLabel = leaderboardEventListCreator.PreEventTitleLabel;
        preEventDescriptionLabel = leaderboardEventListCreator.PreEventDescriptionLabel;
        preShowAwardPanelButton = leaderboardEventListCreator.PreShowAwardPanelButton;

        // This first refresh uses the creator's own event and also builds the view for the current
        // time.
        RefreshLeaderboardEvent(leaderboardEvent);
    }

    /// <summary>
    /// Accepts null: no text, images or prefab are then set, the time state becomes OutsideTime,
    /// and RefreshView hides every panel.
    /// </summary>
    public void RefreshLeaderboardEvent(LeaderboardEvent _leaderboardEvent)
    {
        leaderboardEvent = _leaderboardEvent;

        if (leaderboardEvent != null)
        {
            LeaderboardButton.SetLeaderboardSeen(leaderboardEvent);

            // The key passed to the ordering helper is built from the event id, while trackingTag
            // builds its tag from statId.
            orderedEventRewards = leaderboardEvent.rewards.GetOrderedLeaderboardRewards("leaderboard_event_" + leaderboardEvent.id);

            // Personal events use the player row prefab; every other event type uses the kingdom
            // row prefab.
            if (leaderboardEvent.eventType == LeaderboardEventType.Personal)
            {
                Prefab = leaderboardEventListCreator.PlayerLeaderboardItemPrefab;
            }
            else
            {
                Prefab = leaderboardEventListCreator.KingdomLeaderboardItemPrefab;
            }

            if (eventTitleLabel != null)
            {
                eventTitleLabel.text = Lang.Tran(leaderboardEvent.eventName);
            }
            if (preEventTitleLabel != null)
            {
                preEventTitleLabel.text = Lang.Tran(leaderboardEvent.eventName);
            }

            if (eventDescriptionLabel != null)
            {
                eventDescriptionLabel.text = Lang.Tran(leaderboardEvent.eventDescription);
            }
            if (preEventDescriptionLabel != null)
            {
                preEventDescriptionLabel.text = Lang.Tran(leaderboardEvent.eventDescription);
            }

            if (eventImage != null)
            {
                // Each image is replaced only when its sprite id resolves. Otherwise the widget
                // keeps whatever it showed before.
                ScalingSprite eventScalingSprite = ResourceLoader.Instance.GetScalingSpriteByID(leaderboardEvent.eventImage);

                if (eventScalingSprite != null)
                {
                    ResourceLoader.Instance.LoadInto(eventImage, eventScalingSprite, true);
                }
            }

            if (preEventBGImage != null)
            {
                ScalingSprite preEventBGScalingSprite = ResourceLoader.Instance.GetScalingSpriteByID(leaderboardEvent.preEventBGImage);

                if (preEventBGScalingSprite != null)
                {
                    ResourceLoader.Instance.LoadInto(preEventBGImage, preEventBGScalingSprite, true);
                }
            }

            if (preEventFGImage != null)
            {
                ScalingSprite preEventFGScalingSprite = ResourceLoader.Instance.GetScalingSpriteByID(leaderboardEvent.preEventFGImage);

                if (preEventFGScalingSprite != null)
                {
                    ResourceLoader.Instance.LoadInto(preEventFGImage, preEventFGScalingSprite, true);
                }
            }

            // The main countdown runs to the end of the event, and the pre-event countdown runs to
            // its start.
            DateTime eventEndTime = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.eventEndTime);
            if (eventCountdown != null)
            {
                eventCountdown.SetTargetTime(eventEndTime);
            }

            DateTime eventStartTime = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.eventStartTime);
            if (preEventCountdown != null)
            {
                preEventCountdown.SetTargetTime(eventStartTime);
            }
        }

        if (showAwardPanelButton != null)
        {
            showAwardPanelButton.OnClick += (ButtonSymbol button) =>
            {
                ShowForView(eView.Awards);
            };
        }

        if (showLeaderboardPanelButton != null)
        {
            showLeaderboardPanelButton.OnClick += (ButtonSymbol button) =>
            {
                ShowForView(eView.LeaderboardList);
            };
        }

        if (preShowAwardPanelButton != null)
        {
            preShowAwardPanelButton.OnClick += (ButtonSymbol button) =>
            {
                ShowForView(eView.Awards);
            };
        }

        // Every refresh returns to the list view, so an awards view that was open before the call
        // is left.
        timeState = GetCurrentTimeState();
        currentView = eView.LeaderboardList;
        RefreshView();
    }

    public override string trackingTag
    {
        get
        {
            if (leaderboardEvent != null)
            {
                return "leaderboard_event_" + leaderboardEvent.statId;
            }
            else
            {
                return "leaderboard_event_unknown";
            }
        }
    }

    /// <summary>
    /// Asks for a page of RequestCount rows starting at offset. With no event set, nothing is sent.
    /// </summary>
    protected override void SendNextRequest(int offset)
    {
        if (leaderboardEvent != null)
        {
            GetLeaderboardCommand command = new GetLeaderboardCommand
                {
                    Type = LeaderboardType.LeaderboardEvent,
                    Offset = offset,
                    Count = RequestCount
                };

            command.Execute(
                    OnResponse,
                    OnOffline
                );
        }
    }

    protected virtual void OnResponse(WolfServiceResp resp)
    {

    }

    protected override GameObject PopulateTableCell(SAPooledUITable table, T data, int cellIndex)
    {
        return null;
    }

    /// <summary>
    /// A request for the view already shown is ignored, so repeated clicks do not rebuild the
    /// panels.
    /// </summary>
    protected void ShowForView(eView view)
    {
        if (view != currentView)
        {
            currentView = view;
            RefreshView();
        }
    }

    /// <summary>
    /// Meant to be polled. It redraws only when the time state has changed; for example, server
    /// time passing the start time moves PreStart to Started and swaps the pre-event art for the
    /// list.
    /// </summary>
    public void RefreshViewIfNecessary()
    {
        eTimeState latestTimeState = GetCurrentTimeState();
        if (latestTimeState != timeState)
        {
            timeState = latestTimeState;
            RefreshView();
        }
    }

    /// <summary>
    /// Maps the time state and the current view to visibility. Started in the list view shows the
    /// list panels, details, sticky widget, event image and countdown root. PreStart in the list
    /// view shows only preEventRoot. The awards view shows the awards panels in every state except
    /// OutsideTime.
    /// </summary>
    protected void RefreshView()
    {
        bool isEventStarted = false;
        bool isEventOngoing = false;
        bool isEventEnded = false;
        bool isOutsideTime = false;

        switch (timeState)
        {
            case eTimeState.OutsideTime:
                isOutsideTime = true;
                break;

            case eTimeState.Ended:
                isEventStarted = true;
                isEventEnded = true;
                break;

            case eTimeState.Started:
                isEventStarted = true;
                isEventOngoing = true;
                break;

            default:
               //leave everything to false
                break;
        }

        // The list, its details and the sticky widget appear only once the event has begun,
        // whether it is still running or has ended.
        GameObjectUtils.SetActiveIfExists(leaderboardListPanelRoot, !isOutsideTime && isEventStarted && currentView == eView.LeaderboardList);
        GameObjectUtils.SetActiveIfExists(detailsPanelListRoot, !isOutsideTime && isEventStarted && currentView == eView.LeaderboardList);
        GameObjectUtils.SetActiveIfExists(StickyWidget, !isOutsideTime && isEventStarted && currentView == eView.LeaderboardList);

        // New design with preEvent Art
        GameObjectUtils.SetActiveIfExists(preEventRoot, !isOutsideTime && !isEventStarted && currentView == eView.LeaderboardList);

        // The awards panels are not tied to the start time, so they also show during PreStart.
        GameObjectUtils.SetActiveIfExists(leaderboardAwardsPanelRoot, !isOutsideTime && currentView == eView.Awards);
        GameObjectUtils.SetActiveIfExists(detailsPanelAwardsRoot, !isOutsideTime && currentView == eView.Awards);

        // The position widgets also wait until UpdatePlayerPosition has run at least once.
        GameObjectUtils.SetActiveIfExists(positionRoot, !isOutsideTime && hasPlayerPosition && currentView == eView.Awards);
        GameObjectUtils.SetActiveIfExists(positionDescriptionRoot, !isOutsideTime && hasPlayerPosition && currentView == eView.Awards);

        // Reduces to: not OutsideTime, and either started or in the awards view. The countdown
        // root and the finished root then divide this case into ongoing and ended.
        bool showEventImage = !isOutsideTime && (isEventStarted || (!isEventStarted && currentView == eView.Awards));
        GameObjectUtils.SetActiveIfExists(eventCountdownRoot, showEventImage && isEventOngoing);
        GameObjectUtils.SetActiveIfExists(eventFinishedRoot, showEventImage && isEventEnded);
        GameObjectUtils.SetActiveIfExists(eventImageRoot, showEventImage);
    }

    /// <summary>
    /// Uses server time, not device time, and checks the visibility window first, so a time outside
    /// it gives OutsideTime even during the run. Example: visible 10:00–20:00 with a run of
    /// 12:00–18:00 gives PreStart at 11:00, Started at 15:00, Ended at 19:00 and OutsideTime at
    /// 21:00. Exactly 12:00 or 18:00 counts as Started, since only strictly earlier or later times
    /// fail the comparisons.
    /// </summary>
    protected eTimeState GetCurrentTimeState()
    {
        if (leaderboardEvent == null)
        {
            return eTimeState.OutsideTime;
        }

        var eventStartTime = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.eventStartTime);
        var eventEndTime = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.eventEndTime);
        var eventVisibilityStart = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.visibleStartTime);
        var eventVisibilityEnd = DateUtils.UnixTimeStampToDateTime(leaderboardEvent.visibleEndTime);

        var currentTime = Wolf.BasicServerTime.Instance.GetCurrentTime();

        if (DateTime.Compare(currentTime ,eventVisibilityStart) < 0 || DateTime.Compare(currentTime , eventVisibilityEnd) > 0)
        {
            return eTimeState.OutsideTime;
        }
        else if (DateTime.Compare(currentTime , eventStartTime) < 0)
        {
            return eTimeState.PreStart;
        }
        else if (DateTime.Compare(currentTime , eventEndTime) > 0)
        {
            return eTimeState.Ended;
        }

        return eTimeState.Started;
    }

    protected void UpdatePlayerPosition(int position, long score)
    {
        hasPlayerPosition = true;

        bool hasPlayerReward = false;

        if (leaderboardEvent != null && leaderboardEvent.rewards != null)
        {
            for (int idx = 0; idx < leaderboardEvent.rewards.Length; idx++)
            {
                // Ranges are inclusive at both ends, so position 3 falls in a 2–5 reward. If
                // ranges overlap, the first match in array order wins.
                if (leaderboardEvent.rewards[idx] != null && position >= leaderboardEvent.rewards[idx].minRank && position <= leaderboardEvent.rewards[idx].maxRank)
                {
                    playerCurrentReward = leaderboardEvent.rewards[idx];
                    hasPlayerReward = true;
                    break;
                }
            }
        }

        if (!hasPlayerReward)
        {
            playerCurrentReward = null;
        }

        if (positionLabel != null)
        {
            positionLabel.gameObject.SetActive(true);
            string rankString = position.ToString();

            // A rank past the maxRank of the last element of the raw rewards array is shown as
            // unranked text. For example, with a last range of 51–100, rank 101 shows the unranked
            // text instead of the number. The check uses the last array element, not the highest
            // range.
            if (leaderboardEvent != null && leaderboardEvent.rewards != null && leaderboardEvent.rewards.Length > 0 && leaderboardEvent.rewards[leaderboardEvent.rewards.Length - 1] != null && position > leaderboardEvent.rewards[leaderboardEvent.rewards.Length - 1].maxRank)
            {
                rankString = TorviNex.Lang.Lang.Tran("unranked", "unranked");
            }

            positionLabel.text = rankString;
        }

        if (positionScoreSymbol != null)
        {
            positionScoreSymbol.SetAmountLong(score);

            if (leaderboardEvent != null && !string.IsNullOrEmpty(leaderboardEvent.scoreIcon))
            {
                UnityAsset scoreIconAsset = Config.Shared.GetUnityAssetById(leaderboardEvent.scoreIcon);
                if (scoreIconAsset != null)
                {
                    positionScoreSymbol.SetCustomIcon(scoreIconAsset);
                }
            }
        }

        if (rewardPanel != null)
        {
            // The reward loader highlights only ranks of 1 or more, so an index below 0 here gives
            // a rank of 0 or less and no highlighted tier.
            rewardPanel.PlayerRank = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(position, score) + 1;
        }

        // Only the awards view shows the position widgets, so the list view needs no redraw here.
        if (currentView == eView.Awards)
        {
            RefreshView();
        }
    }
}
