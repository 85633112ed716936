/*
 * Dialog shown when an elite day begins. Populate reads an EliteModeInProgress to fill the day
 * number, the honour required, the player's current honour, the platinum reward text and the
 * post-stage honour adjustment. It also keeps the stage so that Update can refresh the countdown
 * every frame. Until Populate runs, eliteStage is null and Update only does the base dialog work.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EliteModeBegunDialog : BaseDialog {
    [SerializeField] private UILabel dayLabel;
    [SerializeField] private UILabel timeLeftLabel;
    [SerializeField] private UILabel honorNeededLabel;
    [SerializeField] private UILabel honorNowLabel;
    [SerializeField] private UILabel honorDiffLabel;
    [SerializeField] private UILabel resourceWin;
    private EliteModeInProgress eliteStage;

    public EliteModeBegunDialog() {

    }

    public void Populate(EliteModeInProgress eliteStage) {
        this.eliteStage = eliteStage;

        // The day number replaces the [day] placeholder, so round 3 shows as "Day 3 Begins" under
        // the fallback text.
        PopulateUtil.Populate(dayLabel, Lang.Tran("elite-day-begun", new Dictionary<string, string> { {"day", eliteStage.CurrentRound.ToString()} }, "Day [day] Begins"));        
        PopulateUtil.Populate(honorNeededLabel, eliteStage.GetRequiredHonor());
        PopulateUtil.Populate(honorNowLabel, Session.Instance.Profile.Resources.Get(com.torvinex.wolf.config.ResourceType.Honour));

        // Only the first CurrencyReward paying Platinum is shown. With no such reward, the label
        // is set to an empty string.
        com.torvinex.wolf.config.BaseReward reward = Array.Find(eliteStage.StageTemplate.stageSuccessfulRewards, delegate(com.torvinex.wolf.config.BaseReward candidate) {
            return candidate is com.torvinex.wolf.config.CurrencyReward && ((com.torvinex.wolf.config.CurrencyReward)candidate).resource.type == com.torvinex.wolf.config.ResourceType.Platinum;
        });

        if(reward != null) {
            Dictionary<string, string> data = new Dictionary<string, string>();

            com.torvinex.wolf.config.CurrencyReward currencyReward = (com.torvinex.wolf.config.CurrencyReward)reward;
            data.Add("Amount", currencyReward.resource.amount.ToString());

            // The reward's own message is the translation key, with [Amount] filled in. For
            // example, an amount of 5 gives "5x rings" under the fallback text.
            string resourceText = Lang.Tran(reward.message, data, "[Amount]x rings");
            PopulateUtil.Populate(resourceWin, resourceText);
        } else {
            PopulateUtil.Populate(resourceWin, string.Empty);
        }

        PopulateUtil.Populate(honorDiffLabel, eliteStage.StageTemplate.postHonourAdjust);
    }

    protected override void Update() {
        base.Update();

        if(eliteStage != null) {
            // The raw TimeSpan is written first. While time remains it is then replaced by the
            // localized "[time] REMAINS" text. At zero or below, the raw value stays on the label.
            PopulateUtil.Populate(timeLeftLabel, eliteStage.GetTimeToExpire());

            TimeSpan time = eliteStage.GetTimeToExpire();
            if(time.TotalSeconds > 0) {
                PopulateUtil.Populate(timeLeftLabel, Lang.Tran("elite-time-remain", 
                                                                new Dictionary<string, string> { {"time", DateUtils.CreateFriendlyTimeSpanString(time, string.Empty, false)} },
                                                                "[time] REMAINS"));
            }
        }
    }
}
