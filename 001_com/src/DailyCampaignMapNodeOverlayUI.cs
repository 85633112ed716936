/*
 * Fills the world-map node overlay for one day's daily campaign and handles clicks on it. Populate
 * reads the node's day index, looks up that day's campaign and fills the labels, countdown,
 * progress icons, completion state and background colour before the base populate runs. When the
 * countdown finishes, or a battle click arrives for a day that is no longer current, SetupEmpty
 * hides the content. A battle click checks the play requirement, then either shows the campaign
 * dialog for the first start that day or starts the next battle directly.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Wolf;

public class DailyCampaignMapNodeOverlayUI : WorldMapNodeOverlayUI
{
    [SerializeField]
    private Countdown countdown;
    [SerializeField]
    private GameObject contentNode;
    [SerializeField]
    private UISprite[] progressIcons;
    [SerializeField]
    private GameObject completedNode;
	
    /// <summary>
    /// Every progress, end-time and dialog lookup in this class is keyed on this index from the
    /// node.
    /// </summary>
    int dayIndex;
    DailyCampaign dailyCampaign;
    OffScreenIndicator indicator;

    protected override void Populate()
    {
        WorldMapNodeView node = (WorldMapNodeView)NodeView;
        dayIndex = node.dailyCampaignDayIndex;

        dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
        Setup(dailyCampaign);

        base.Populate();
    }

    void Setup(DailyCampaign dailyCampaign)
    {
        contentNode.SetActive(true);
        nameLabel.text = Lang.Tran(dailyCampaign.name);
        if (subtitleLabel != null)
        {
            subtitleLabel.text = Lang.Tran(dailyCampaign.description);
        }
        countdown.SetTargetTime(DailyCampaignUtils.GetCampaignEnd(dayIndex));
        // Removing before adding keeps one handler when Populate runs more than once.
        countdown.OnFinished -= this.SetupEmpty;
        countdown.OnFinished += this.SetupEmpty;

        int progress = GetProgress();

        // Icons below the progress count turn yellow: a progress of 2 with three icons makes the
        // first two yellow and the third white.
        for (int i = 0; i < progressIcons.Length; ++i)
        {
            progressIcons[i].color = i < progress ? UIUtils.YellowColor : Color.white;
        }

        // At or above the complete count, the completed marker shows and the battle button hides.
        bool isComplete = progress >= DailyCampaignUtils.GetCompleteCount();
        GameObjectUtils.SetActiveIfExists(completedNode, isComplete);
        GameObjectUtils.SetActiveIfExists(battleButton, !isComplete);

        Color overlay = dailyCampaign.overlayColour.GetColorFromHexString();
        foreach (var background in backgroundSprites)
        {
            background.color = overlay;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the handler keeps the countdown from calling SetupEmpty on a destroyed overlay.
        countdown.OnFinished -= this.SetupEmpty;
    }

    void SetupEmpty()
    {
        contentNode.SetActive(false);

        if (indicator != null)
        {
            Destroy(indicator.gameObject);
            indicator = null;

        }
    }

    public int GetProgress()
    {
        return DailyCampaignUtils.GetProgressForDayIndex(dayIndex);
    }

    public DailyCampaign GetDailyCampaign()
    {
        return dailyCampaign;
    }

    public void OnDailyCampaignClick()
    {
        DateTime now = Wolf.BasicServerTime.Instance.GetCurrentTime();
        // The index for the current server time is compared with this node's day, so a node left
        // open past the day change takes the else branch.
        int currentIndex = DailyCampaignUtils.GetDailyCampaignIndexForDateTime(now);

        if (currentIndex == dayIndex)
        {
            if (dailyCampaign.playRequirement != null)
            {
                RequirementContext context = Session.Instance.RequirementContext;
                BasePredicate requirement = BasePredicate.Create(dailyCampaign.playRequirement);
                // A failed requirement shows a dialog with the requirement's short message and
                // stops before any battle starts.
                if (!requirement.Evaluate(context))
                {
                    string message = requirement.GetShortMessage(context);
                    BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
                    {
                        Title = Lang.Tran("daily-campaign"),
                        Headline = " ",
                        Body = message
                    });
                    return;
                }
            }

            // Progress and now are captured here, so a battle started later from the dialog's
            // click uses these values.
            int progress = DailyCampaignUtils.GetProgressForDayIndex(dayIndex);
            DailyCampaignInfoTO dcInfo = Session.Instance.Profile.Info.DailyCampaign;
            DateTime lastStartedTime = DateUtils.UnixTimeStampToDateTime(dcInfo.lastStartTime);
            int lastStartedIndex = DailyCampaignUtils.GetDailyCampaignIndexForDateTime(lastStartedTime);

            // If the last start stored in the profile falls on another day, this is the first
            // start today and it goes through the dialog. StartBattle runs when the dialog's click
            // action fires, or directly if Show returns null.
            if (lastStartedIndex != dayIndex)
            {
                DailyCampaignDialog popup = DailyCampaignDialog.Show(dayIndex, infoOnly: false);
                if (popup != null)
                {
                    popup.OnClickAction += new System.Action(() => {
                        DailyCampaignUtils.StartBattle(dayIndex, progress, now); 
                    });
                }
                else
                {
                    DailyCampaignUtils.StartBattle(dayIndex, progress, now);
                }
            }
            else
            {
                int completeCount = DailyCampaignUtils.GetCompleteCount();
                // When the day was already started, a battle starts only while progress is below
                // the complete count; a completed day does nothing.
                if (progress < completeCount)
                {
                    DailyCampaignUtils.StartBattle(dayIndex, progress, now);
                }
            }
        }
        else
        {
            SetupEmpty();
        }
    }

    public void OnInfoClick()
    {
        int progress = DailyCampaignUtils.GetProgressForDayIndex(dayIndex);
        int completeCount = DailyCampaignUtils.GetCompleteCount();
        // A completed day shows the completion dialog; otherwise the dialog opens in info-only
        // mode.
        if (progress >= completeCount)
        {
            DailyCampaignDialog.ShowComplete(dayIndex);
        }
        else
        {
            DailyCampaignDialog.Show(dayIndex, true);
        }
    }

}
