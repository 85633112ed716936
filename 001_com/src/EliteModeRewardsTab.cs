/*
 * Rebuilds the elite-mode rewards tab every frame: today's and tomorrow's honour adjustment and
 * platinum reward, the day's remaining time, and the contextual call-to-action button. Today's
 * stage comes from the running stage when one is in progress. Otherwise it is the first post-type
 * stage of an available contest. Tomorrow is the next stage in the contest's array, kept only if
 * it is also a post stage.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using System;

public class EliteModeRewardsTab : MonoBehaviour {

    [SerializeField]
    private UILabel todayHonorLbl;

    [SerializeField]
    private UILabel todayTimeLeftLbl;

    [SerializeField]
    private UILabel tomorrowHonorLbl;

    [SerializeField]
    private ButtonSymbol CtaButton;

    [SerializeField]
    private UILabel todayResourceWin;

    [SerializeField]
    private UILabel tomorrowResourceWin;

    private void Start() {
        Update();
    }

    private void Update() {
        if (Session.Exists) {
            ContestTemplate contest = null;
            ContestStage stage = null;
            EliteModeStage emStage = Session.Instance.Contests.EliteMode;
            // Only the in-progress stage has a live countdown and its own contest and stage
            // templates.
            if (emStage is EliteModeInProgress) {
                TimeSpan span = emStage.GetTimeToExpire();
                if (span.TotalSeconds > 0) {
                    PopulateUtil.Populate(todayTimeLeftLbl, Lang.Tran("elite-time-remain", "time", DateUtils.CreateFriendlyTimeSpanString(emStage.GetTimeToExpire(), string.Empty), "[time] REMAINS"));
                } else {
                    PopulateUtil.Populate(todayTimeLeftLbl, string.Empty);
                }
                contest = emStage.ContestTemplate;
                stage = emStage.StageTemplate;
            } else {
                PopulateUtil.Populate(todayTimeLeftLbl, string.Empty);
                // When no contest is available, stage stays null and both days show 0 with no
                // reward text.
                contest = Session.Instance.Contests.EliteMode.FindAvailableContest();
                if (contest != null) {
                    stage = Array.Find(contest.stages, (ContestStage s) => s.type == ContestStageType.ContestStagePost);
                }
            }
            ContestStage tomorrowStage = null;
            if (stage != null) {
                // If a contest has stages post, post, other and today is the first, index 1 yields
                // the second post stage. If today is the second, index 2 points at a non-post
                // stage, so tomorrow is cleared.
                int index = Array.IndexOf(contest.stages, stage) + 1;
                if (index < contest.stages.Length) {
                    tomorrowStage = contest.stages[index];
                    if (tomorrowStage.type != ContestStageType.ContestStagePost) {
                        tomorrowStage = null;
                    }
                }
            }
            PopulateUtil.Populate(todayHonorLbl, stage != null ? StringUtils.AddCommasToNumber(stage.postHonourAdjust) : "0");
            PopulateUtil.Populate(tomorrowHonorLbl, tomorrowStage != null ? StringUtils.AddCommasToNumber(tomorrowStage.postHonourAdjust) : "0");

            populateWinnings(todayResourceWin, stage);
            populateWinnings(tomorrowResourceWin, tomorrowStage);

            if (CtaButton) {
                CtaButton.SetText(emStage.GetContextualButtonText());
                CtaButton.Enabled = emStage.ContextualButtonEnabled();
            }
        }
    }

    public void CtaButtonClicked() {
        Session.Instance.Contests.EliteMode.ContextualButtonClicked();
    }

    private void populateWinnings(UILabel resourceWin, ContestStage stage) {
        // Picks the first currency reward paid in platinum, so other reward kinds or currencies
        // leave the label empty.
        BaseReward coinReward = stage != null ? Array.Find(stage.stageSuccessfulRewards, (BaseReward reward) => reward is CurrencyReward && ((CurrencyReward)reward).resource.type == ResourceType.Platinum) : null;
        if (coinReward != null) {
            Dictionary<string, string> args = new Dictionary<string, string>();
            CurrencyReward cto = (CurrencyReward)coinReward;
            args.Add("Amount", cto.resource.amount.ToString());
            // The reward's own message is passed as the translation key, with the amount
            // substituted for [Amount].
            string message = Lang.Tran(coinReward.message, args, "[Amount]x Rings");
            PopulateUtil.Populate(resourceWin, message);
        } else {
            PopulateUtil.Populate(resourceWin, string.Empty);
        }
    }
}
