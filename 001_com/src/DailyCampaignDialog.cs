/*
 * One dialog prefab serves three views of a day's daily campaign: the intro alert, the completion
 * notice and the failure notice. Each static Show variant loads the configured prefab, adds it to
 * the root UI and runs its own setup. It returns null when no prefab is configured or the day
 * index has no campaign. All setups share SetupCommon for the art and CreateReplacementList for
 * the text placeholders. They then differ in title, heading, countdown handling and colouring.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class DailyCampaignDialog : BaseDialog
{
    [SerializeField] private UISprite BackgroundImage ;
    [SerializeField] private UISprite CharacterImage ;
    [SerializeField] private UILabel HeadingLabel;
    [SerializeField] private UILabel TextLabel;
    [SerializeField] private Countdown Countdown;
    
    public Action OnClickAction;

    /// <summary>
    /// Returns null when no prefab is configured or the day has no campaign.
    /// </summary>
    public static DailyCampaignDialog Show(int dayIndex, bool infoOnly)
    {
        // Checking the campaign here lets each setup method dereference it without a null check.
        if (Config.UIConfig.dailyCampaignDialog != null && (DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex) != null))
        {
            var prefab = (GameObject) ResourceLoader.Instance.Load(Config.UIConfig.dailyCampaignDialog);
            var dialog = RootUI.AddDialogPrefab<DailyCampaignDialog>(prefab);
            dialog.Setup(dayIndex, infoOnly);
            return dialog;
        }
        
        return null;
    }
    
    private void Setup(int dayIndex, bool infoOnly)
    {
        // The close button appears only in info-only mode; otherwise the dialog closes through
        // OnClick or when the countdown ends.
        Dialog.CloseButton.SetActiveIfExists(infoOnly);
        var dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
        SetupCommon(dailyCampaign);
        
        var endTime = DailyCampaignUtils.GetCampaignEnd(dayIndex);
        Countdown.SetTargetTime(endTime);
        // Only the non-info alert closes itself when the campaign's end time is reached.
        if(!infoOnly)
        {
            Countdown.OnFinished += () =>
            {
                Close();
            };
        }
        Dialog.Title = Lang.Tran(dailyCampaign.name);
        
        HeadingLabel.text = Lang.Tran(dailyCampaign.alertHeading);
        TextLabel.text = Lang.Tran(dailyCampaign.alertText, CreateReplacementList(dailyCampaign));
    }
    
    public static DailyCampaignDialog ShowComplete(int dayIndex)
    {
        if (Config.UIConfig.dailyCampaignDialog != null && (DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex) != null))
        {
            var prefab = (GameObject) ResourceLoader.Instance.Load(Config.UIConfig.dailyCampaignDialog);
            var dialog = RootUI.AddDialogPrefab<DailyCampaignDialog>(prefab);
            dialog.SetupComplete(dayIndex);
            return dialog;
        }

        return null;
    }

    #region CompleteDialog
    /// <summary>
    /// Keeps the prefab's dialog title and counts down to the same end time as the alert, but
    /// reaching it does not close this view.
    /// </summary>
    private void SetupComplete(int dayIndex)
    {
        var dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
        SetupCommon(dailyCampaign);
        var endTime = DailyCampaignUtils.GetCampaignEnd(dayIndex);
        Countdown.SetTargetTime(endTime);
        
        HeadingLabel.text = Lang.Tran("daily-campaign-complete");
        TextLabel.text = Lang.Tran("daily-campaign-complete-desc", CreateReplacementList(dailyCampaign));
    }

    #endregion

    #region DailyCampaignFailedDialog
    public static DailyCampaignDialog ShowFailed(int dayIndex)
    {
        if (Config.UIConfig.dailyCampaignDialog != null && (DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex) != null))
        {
            var prefab = (GameObject) ResourceLoader.Instance.Load(Config.UIConfig.dailyCampaignDialog);
            var dialog = RootUI.AddDialogPrefab<DailyCampaignDialog>(prefab);
            dialog.SetupFailed(dayIndex);
            return dialog;
        }

        return null;
    }

    private void SetupFailed(int dayIndex)
    {
        var dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(dayIndex);
        SetupCommon(dailyCampaign);

        // Greyed art, a hidden countdown and a red title and heading mark the loss.
        UIUtils.Grayscale(CharacterImage);
        UIUtils.Grayscale(BackgroundImage);
        Countdown.gameObject.SetActive(false);
        Dialog.Title = Lang.Tran("battle-result-loss-title");
        Dialog.TitleLabel.color = UIUtils.RedColor;
        HeadingLabel.text = Lang.Tran("daily-campaign-failed-heading");
        HeadingLabel.color = UIUtils.RedColor;
        TextLabel.text = Lang.Tran("daily-campaign-failed-desc", CreateReplacementList(dailyCampaign));
    }

    #endregion

    private void SetupCommon(DailyCampaign dailyCampaign)
    {
        // When the campaign names no image, the sprite keeps whatever the prefab holds.
        if (dailyCampaign.alertImage != null)
        {
            ResourceLoader.Instance.LoadInto(CharacterImage, dailyCampaign.alertImage, true);
        }

        if (dailyCampaign.alertBackground != null)
        {
            ResourceLoader.Instance.LoadInto(BackgroundImage, dailyCampaign.alertBackground, true);
        }
    }

    private Dictionary<string, string> CreateReplacementList(DailyCampaign dailyCampaign)
    {
        // The keys campaign, bonusAmount and element are always present; ancient is added only
        // when the campaign has a titan reward.
        var bonusAmount = DailyCampaignUtils.GetManaBoostForDailyCampaign(dailyCampaign);
        var result = new Dictionary<string, string>
        {
            {"campaign", Lang.Tran(dailyCampaign.name)},
            {"bonusAmount", bonusAmount.ToString()},
            {"element", TitanUtils.GetElementName(dailyCampaign.elementType)}
        };

        if(dailyCampaign.titanReward != null)
        {
            result.Add("ancient", Lang.Tran(dailyCampaign.titanReward.name));
        }

        return result;
    }

    public void OnClick()
    {
        // With an action set, clicking does not close the dialog; the action must close it if
        // needed.
        if (OnClickAction != null)
        {
            OnClickAction();
        }
        else
        {
            Close();    
        }
    }
}
