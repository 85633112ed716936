/*
 * Shows the player's elite-mode progress: honour against the required total as text and as a bar,
 * the best streak, and a per-frame countdown for the current day. Populate runs once at start.
 * After that, Update refreshes only the time label, and the battle button forwards to the stage's
 * contextual action.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class EliteModeInProgressPanel : MonoBehaviour {

    [SerializeField]
    private UILabel timeLeftLabel;

    [SerializeField]
    private UILabel honorProgressLabel;

    [SerializeField]
    private UILabel bestStreakLabel;

    [SerializeField]
    private UIProgressBar progressBar;

    private void Start() {
       Populate();
    }

    private void Populate() {
        UserProfile profile = Session.Instance.Profile;
        EliteModeStage elitemode = profile.Contests.EliteMode;
        int honor = profile.Resources.Get(ResourceType.Honour);
        uint min = Config.Globals.eliteModeHonourThreshold;
        int max = elitemode.GetRequiredHonor();

        var args = new Dictionary<string, string>() { { "current", StringUtils.AddCommasToNumber(honor) }, { "total", StringUtils.AddCommasToNumber(max)} };
        PopulateUtil.Populate(honorProgressLabel, Lang.Tran("elite-progress", args, "[current] / [total]"));
        if (progressBar) {
            // The bar measures honour above the global threshold, not from zero. With threshold
            // 1000, required 3000 and honour 2000, (2000-1000)/(3000-1000) gives 0.5, and values
            // outside the range clamp to 0 or 1.
            progressBar.value = Mathf.Clamp((float)(honor - min) / (max - min), 0f, 1f);
        }
        PopulateUtil.Populate(bestStreakLabel, Lang.Tran("elite-streak", "streak", elitemode.BestStreak.ToString(), "Service Record [streak]"));

        Update();
    }

    private void Update() {
        if (Session.HasProfile) {
            EliteModeStage elitemode = Session.Instance.Contests.EliteMode;
            TimeSpan span = elitemode.GetTimeToExpire();
            if (span.TotalSeconds > 0) {
                PopulateUtil.Populate(timeLeftLabel, Lang.Tran("elite-timeofday", new Dictionary<string, string>() { 
                                                        { "day", StringUtils.AddCommasToNumber(elitemode.CurrentRound) }, 
                                                        { "time", DateUtils.CreateFriendlyTimeSpanString(span, string.Empty)} }, 
                                                        "[time] OF DAY [day] REMAINS"));
            } else {
                // Clears the label once the day has expired instead of showing a zero or negative
                // span.
                PopulateUtil.Populate(timeLeftLabel, string.Empty);
            }
        }
    }

    public void BattleClicked() {
        Session.Instance.Contests.EliteMode.ContextualButtonClicked();
    }
}
