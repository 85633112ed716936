/*
 * Adds titan-specific content to a RewardDialog on the same object. It reads the first reward of
 * the dialog's collection and, for a titan level reward, sets up either a new-titan or a duplicate
 * screen, then plays a splash animation and reveals the description after a delay. Each populate
 * path stores onCloseAction, which HandleClosed runs when the dialog's Closed event fires. For a
 * duplicate, the buttons offer the primus material and, behind a feature flag, the titan's
 * alternative rewards; the chosen reward is sent to the server and shown in a new reward dialog.
 */
using System;
using UnityEngine;
using System.Linq;

public class TitanRewardDialog : MonoBehaviour
{
    [SerializeField] private PortraitPanelSymbol titanPortrait;

    [Header("Reward Description")]
    [SerializeField] private UIScalingSprite titanScalingSprite = null;
    [SerializeField] private GameObject titanDescriptionUI;
    [SerializeField] private GameObject toShowWhenDuplicate;
    [SerializeField] private GameObject toShowWhenNew;

    [Header("Splash Sequence")]
    [SerializeField] private Animation titanSplashAnimation;
    /// <summary>
    /// Seconds between StartSplashSequence and the description appearing.
    /// </summary>
    [SerializeField] private float delayUntilTitanDescription;
    
    Action onCloseAction;
    RewardDialog dialog;
    /// <summary>
    /// Set by a duplicate-choice button before it closes the dialog; read by the close action.
    /// </summary>
    private com.torvinex.wolf.config.BaseReward duplicateReward;

    /// <summary>
    /// Negative means no reveal is pending; StartSplashSequence arms it and Update counts it down.
    /// </summary>
    private float timeUntilDescriptionUI = -1f;

    private void Start()
    {
        dialog = gameObject.GetComponent<RewardDialog>();

        if (dialog != null)
        {
            // This close hook is what later runs the stored onCloseAction.
            dialog.Closed += HandleClosed;

            var rewardCollection = dialog.GetRewardCollection();
            if (rewardCollection != null)
            {
                var rewardCount = rewardCollection.rewardCounts.First();
                if (rewardCount != null)
                {
                    var rewards = rewardCount.rewards;
                    if (rewards != null)
                    {
                        // Only the first reward of the first reward count is shown.
                        Populate(rewards[0]);
                    }
                }
            }
        }
    }

    private void Populate(com.torvinex.wolf.commands.RewardTO reward)
    {
        // Other reward types get no extra setup, no splash and no close action.
        if (reward.rewardTemplate is com.torvinex.wolf.config.TitanLevelReward)
        {
            com.torvinex.wolf.config.TitanLevelReward titanLevelReward = reward.rewardTemplate as com.torvinex.wolf.config.TitanLevelReward;
            var titan = Config.Shared.GetTitanById(titanLevelReward.titan_id);
            if (titan != null)
            {
                if (titanPortrait != null)
                {
                    titanPortrait.SetTemplate(titan, PortraitPanelSymbol.TitanLockedType.AsUnlocked);
                }

                // A profile level above zero selects the duplicate path; zero selects the
                // new-titan path.
                if (Session.Instance.Profile.Titans.GetTitanLevel(titan) > 0)
                {
                    PopulateForDuplicatePrimus(titan, reward);
                }
                else
                {
                    PopulateForNewTitan(titan);
                }

                StartSplashSequence();
            }
        }
    }

    /// <summary>
    /// Shows the first numButtons buttons of the dialog and hides the rest, skipping null entries;
    /// indexes past the dialog's list are ignored. With numButtons 2 and four buttons, buttons 0
    /// and 1 show and buttons 2 and 3 hide.
    /// </summary>
    void ShowButtons(int numButtons)
    {
        int count = Mathf.Max(numButtons, dialog.Buttons.Count);
        for (int i = 0; i < count; i++)
        {
            if (i < dialog.Buttons.Count)
            {
                if (dialog.Buttons[i] != null)
                {
                    dialog.Buttons[i].gameObject.SetActive(i < numButtons);
                }
            }
        }
    }

    private void PopulateForNewTitan(com.torvinex.wolf.config.TitanTemplate titan)
    {
        GameObjectUtils.SetActiveIfExists(toShowWhenNew, true);
        GameObjectUtils.SetActiveIfExists(toShowWhenDuplicate, false);

        if (dialog != null)
        {
            if (dialog.Dialog != null)
            {
                // The new-titan screen shows no description text, only the titan's name as the
                // title.
                dialog.Dialog.DescLabel.enabled = false;
                dialog.Dialog.Title = Lang.Tran(titan.name);
            }

            ShowButtons(1);
            if (dialog.Buttons.Count > 0)
            {
                dialog.Buttons[0].SetText(Lang.Tran("reward-titan-dialog-button", "View in Ancient Collection"));
            }
        }

        if (titanScalingSprite != null)
        {
            titan.LoadLargePortraitInto(titanScalingSprite);
        }

        // Closing the dialog later opens the titan browser on the titan's element, focused on this
        // titan, if a session still exists.
        onCloseAction = delegate
        {
            if (Session.HasInstance)
            {
                var userProfile = Session.Instance.Profile;
                var onTitanBrowser = new OnShowTitanBrowser(
                    userProfile.Titans,
                    userProfile.TimeLimitedTitans,
                    titan.elementType,
                    titan);
                Session.Instance.UiEvents.Fire(onTitanBrowser);
            }
        };
    }

    private void PopulateForDuplicatePrimus(com.torvinex.wolf.config.TitanTemplate titan, com.torvinex.wolf.commands.RewardTO receivedRewardTO)
    {
        GameObjectUtils.SetActiveIfExists(toShowWhenNew, false);
        GameObjectUtils.SetActiveIfExists(toShowWhenDuplicate, true);
        // Collects an analytics string of the offered options, which is passed to the follow-up
        // reward dialog.
        string duplicateRewardsAnalytics = string.Empty;
        if (dialog != null)
        {
            if (dialog.Dialog != null)
            {
                dialog.Dialog.Title = Lang.Tran(titan.name);

                if (dialog.Dialog.DescLabel != null)
                {
                    dialog.Dialog.DescLabel.enabled = true;
                    dialog.Dialog.Desc = Lang.Tran("reward-titan-duplicate", "titan", Lang.Tran(titan.name), "Duplicate [titan] received");
                }
            }

            // One button for the primus conversion plus, with the flag on, one per alternative
            // reward.
            int buttonCount = 1;
            if (FeatureFlags.CheckFlag("duplicateTitanRewardOptions", false))
            {
                buttonCount += titan.alternativeDuplicateRewards.Length;
            }
            ShowButtons(buttonCount);

            if (dialog != null && dialog.Buttons.Count > 0)
            {
                dialog.Buttons[0].SetText(Lang.Tran("reward-titan-dialog-duplicate-button", "Convert to primus"));

                if (FeatureFlags.CheckFlag("duplicateTitanRewardOptions", false))
                {
                    // With the flag on, the first button sets the titan's duplicate material as
                    // the reward and closes the dialog; the close action does the rest.
                    dialog.Buttons[0].ResetOnClick(obj => {
                        duplicateReward = new com.torvinex.wolf.config.MaterialReward(Config.GameHandle.Root);
                        ((com.torvinex.wolf.config.MaterialReward)duplicateReward).material_id = titan.duplicateTitanMaterial.id;
                        dialog.Close();                        
                    });

                    // Starts the analytics string with the material's experience, for example
                    // "50-primus" for 50 experience.
                    duplicateRewardsAnalytics += titan.duplicateTitanMaterial.experienceGiven.ToString() + "-primus";
                }

                // Fills buttons 1 onward with alternatives, capped by both counts: two
                // alternatives and four buttons give count min(2, 3) = 2, filling buttons 1 and 2.
                // With the flag off, buttonCount is 1, so no alternatives are offered.
                for (int j = 0, count = Mathf.Min(buttonCount-1, dialog.Buttons.Count-1); j < count; ++j)
                {
                    var button = dialog.Buttons[j + 1];
                    var choice = titan.alternativeDuplicateRewards[j];

                    // choice is declared inside the loop, so each button's lambda captures its own
                    // reward.
                    button.ResetOnClick(obj => {
                        duplicateReward = choice;
                        dialog.Close();
                    });

                    PortraitPanelSymbol panelSymbol = button.gameObject.GetComponent<PortraitPanelSymbol>();
                    if (panelSymbol != null)
                    {
                        panelSymbol.SetTemplate(titan.alternativeDuplicateRewards[j], 1);
                    }

                    var receivedRewardTemplateTO = new com.torvinex.wolf.commands.RewardTO();
                    receivedRewardTemplateTO.claimed = false;
                    receivedRewardTemplateTO.rewardTemplate = choice;
                    var rewardInfo = ConfigUtils.GetRewardAnalyticsDict(receivedRewardTemplateTO);
                    if (rewardInfo != null)
                    {
                        // Appends "|quantity-item" for each alternative, read from the analytics
                        // dictionary.
                        duplicateRewardsAnalytics += "|" + rewardInfo["ig_item_quantity"] + "-" + rewardInfo["ig_item"];
                    }
                }
            }
        }

        if (titanScalingSprite != null)
        {
            titan.LoadLargePortraitInto(titanScalingSprite);
            // The duplicate art is shown grayed out.
            titanScalingSprite.Grayscale();
        }

        if (receivedRewardTO.rewardTemplate.sourceType == com.torvinex.wolf.config.RewardSourceType.TitanTrial)
        {
            // For TitanTrial rewards the method returns before onCloseAction is set, so closing
            // the dialog sends no selection and opens no follow-up dialog.
            Logger.ErrorCh("reward", 80, "Trying to give a duplicate ancient " + titan.id + " out via a TitanTrial - this should not be possible.");
            return;
        }

        // Captured for the close action, which sends it to the server together with the chosen
        // reward.
        string rewardID = receivedRewardTO.id;
        onCloseAction = delegate
        {
            // With the flag on, duplicateReward is whatever the clicked button set. Closing
            // another way leaves it null, so the primus material is used then.
            if (FeatureFlags.CheckFlag("duplicateTitanRewardOptions", false))
            {
                if (duplicateReward == null)
                {
                    duplicateReward = new com.torvinex.wolf.config.MaterialReward(Config.GameHandle.Root);
                    ((com.torvinex.wolf.config.MaterialReward)duplicateReward).material_id = titan.duplicateTitanMaterial.id;
                }

                // A quest-sourced choice first claims the dialog's own reward collection; this
                // check must run before sourceType is overwritten below.
                if (duplicateReward.sourceType == com.torvinex.wolf.config.RewardSourceType.Quest)
                {
                    var rewardsDialog = gameObject.GetComponent<RewardDialog>();
                    rewardsDialog.GetRewardCollection().RunClaim();
                }

                // The chosen reward is tagged as a duplicate titan reward before being sent.
                duplicateReward.sourceType = com.torvinex.wolf.config.RewardSourceType.DuplicateTitanReward;
                comms.ReqSelectDuplicateTitanRewardCommand.SelectDuplicateTitanReward(rewardID, duplicateReward, delegate () {
                    // Nothing to do
                }, null);

            }
            else
            {
                // With the flag off, the primus material is always the reward.
                duplicateReward = new com.torvinex.wolf.config.MaterialReward(Config.GameHandle.Root);
                ((com.torvinex.wolf.config.MaterialReward)duplicateReward).material_id = titan.duplicateTitanMaterial.id;
                dialog.Close();                                
            }

            var receivedRewardTemplate = new com.torvinex.wolf.commands.RewardTO();
            receivedRewardTemplate.claimed = false;
            receivedRewardTemplate.rewardTemplate = duplicateReward;
            // The follow-up dialog shows the chosen reward with DontClaim set and the analytics
            // string collected above.
            RewardDialog.Show(receivedRewardTemplate, new Vector3(), duplicateRewardsAnalytics).DontClaim = true;
        };
    }

    private void StartSplashSequence()
    {
        timeUntilDescriptionUI = delayUntilTitanDescription;
        GameObjectUtils.SetActiveIfExists(titanDescriptionUI, false);

        if (titanSplashAnimation != null)
        {
            titanSplashAnimation.Play();
        }
    }

    private void Update()
    {
        if (timeUntilDescriptionUI >= 0f)
        {
            // With a 1.5 second delay, the reveal happens on the first frame where the remainder
            // drops to zero or below. A delay of exactly 0 reveals on the next frame, and a
            // negative delay never reveals.
            timeUntilDescriptionUI -= Time.deltaTime;
            if (timeUntilDescriptionUI <= 0f)
            {
                timeUntilDescriptionUI = -1f;
                GameObjectUtils.SetActiveIfExists(titanDescriptionUI, true);
            }
        }
    }

    /// <summary>
    /// Runs whichever close action the populate path stored. There is none if the reward was not a
    /// titan level reward or came from a TitanTrial.
    /// </summary>
    private void HandleClosed(SABaseDialog saDialog)
    {
        if (onCloseAction != null)
        {
            onCloseAction();
        }
    }
}
