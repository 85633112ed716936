/*
 * Fills the dialog shown after an elite-mode day is lost, using the stage passed in: the day
 * number, days of service, best streak, the start date through the won dialog's shared helper, and
 * the honour adjustment of that round's contest stage.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EliteModeLostStageDialog : BaseDialog {

    [SerializeField]
    private UILabel dayLabel;

    [SerializeField]
    private UILabel dateLabel;

    [SerializeField]
    private UILabel shortDaysLabel;

    [SerializeField]
    private UILabel honorDiffLabel;

    [SerializeField]
    private UILabel longestServiceLabel;

    public void Populate(EliteModeStage postStage) {

        // Unlike the won dialog, the current round itself is the failed day, so no subtraction is
        // applied.
        int lastRound = postStage.CurrentRound;

        PopulateUtil.Populate(dayLabel, Lang.Tran("elite-day-failed", new Dictionary<string, string>() { { "day", lastRound.ToString() } }, "Day [day] Failed"));
        PopulateUtil.Populate(longestServiceLabel, Lang.Tran("elite-mode-longest-service", new Dictionary<string, string>() { { "Days", postStage.BestStreak.ToString() } }, null));
        PopulateUtil.Populate(shortDaysLabel, Lang.Tran("elite-days-service", new Dictionary<string, string>() { { "day", lastRound.ToString() } }, "[day] Days Service"));

        EliteModeWonStageDialog.PopulateDate(dateLabel, postStage.StartTime);

        ContestStage stage = postStage.GetContestStageFromRound(lastRound);
        if (stage != null) {
            PopulateUtil.Populate(honorDiffLabel, stage.postHonourAdjust);
        }
    }
}
