/*
 * Fills the dialog shown after an elite-mode day is won: the completed day number, the stage start
 * date in local time, that day's honour adjustment and any platinum reward. PopulateDate is static
 * and shared with the lost-stage dialog.
 */
using System;


using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EliteModeWonStageDialog : BaseDialog {

    [SerializeField]
    private UILabel dayLabel;

    [SerializeField]
    private UILabel dateLabel;

    [SerializeField]
    private UILabel honorLabel;

    [SerializeField]
    private UILabel honorDiffLabel;

    [SerializeField]
    private UILabel resourceWin;

    public void Populate(EliteModeStage newStage) {
        // The completed day is taken as one before the current round, so round 5 shows Day 4, and
        // round 1 or below is held at Day 1.
        int lastRound = Mathf.Max(1, newStage.CurrentRound - 1);

        PopulateUtil.Populate(dayLabel, Lang.Tran("elite-day-complete", new Dictionary<string, string>() { { "day", lastRound.ToString() } }, "Day [day] Complete"));

        PopulateDate(dateLabel, newStage.StartTime);

        ContestStage stage = newStage.GetContestStageFromRound(lastRound);
        if (stage != null) {
            PopulateUtil.Populate(honorLabel, stage.postHonourAdjust);
            PopulateUtil.Populate(honorDiffLabel, stage.postHonourAdjust);
        }

        // Takes the first currency reward paid in platinum, and its message is used as the
        // translation key with the amount filled in.
        BaseReward coinReward = stage != null ? Array.Find(stage.stageSuccessfulRewards, (BaseReward reward) => reward is CurrencyReward && ((CurrencyReward)reward).resource.type == ResourceType.Platinum) : null;
        if (coinReward != null) {
            Dictionary<string, string> args = new Dictionary<string, string>();
            CurrencyReward cto = (CurrencyReward)coinReward;
            args.Add("Amount", cto.resource.amount.ToString());
            string message = Lang.Tran(coinReward.message, args, "[Amount]x rings");
            PopulateUtil.Populate(resourceWin, message);
        } else {
            PopulateUtil.Populate(resourceWin, string.Empty);
        } 
    }

    public static void PopulateDate(UILabel lbl, DateTime time) {
        // Converts the server-side start time to local time before formatting it as a friendly
        // date.
        DateTime t = ServerTime.Instance.ServerToLocalTime(time);
        string dateText = DateUtils.CreateFriendlyDateString(t);
        PopulateUtil.Populate(lbl, dateText);
    }
}
