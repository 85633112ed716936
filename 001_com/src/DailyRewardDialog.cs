/*
 * Shows a calendar of daily login rewards and claims the current day's reward once a full period
 * has passed since the last claim. ShowIfReady queues Show when the tutorial is finished and the
 * time left has run out. Show builds the dialog from a prefab and passes Setup the schedule, the
 * day within it and the time left. Setup fills the target text, today's reward and the rows, then
 * either runs the UpdateButton countdown or starts the claim at once. startBackgroundClaim writes
 * the claim into the shared profile data, and OnClaimClicked and WaitForBackgroundClaim check its
 * completion flag before closing.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Wolf;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class DailyRewardDialog : BaseDialog {
    [SerializeField]
    private DailyRewardRow rowPrefab = null;
    [SerializeField]
    private DailyRewardItem itemPrefab = null;
    [SerializeField]
    private UILabel targetLabel = null;
    [SerializeField]
    private SAPooledUITable contents = null;
    [SerializeField]
    private LabelSymbol buttonLabel = null;
    [SerializeField]
    private PortraitPanelSymbol todaySymbol = null;
    
    /// <summary>
    /// Becomes true in the server command's callback, or at once with mocked comms.
    /// WaitForBackgroundClaim polls it every frame.
    /// </summary>
    private bool backgroundClaimComplete;
    /// <summary>
    /// Once true, OnClaimClicked responds and CloseFromBackground no longer closes the dialog.
    /// </summary>
    private bool backgroundClaimStarted;

	/// <summary>
	/// Only ShowIfReady checks this flag, so a direct call to Show still opens the dialog.
	/// </summary>
	public static bool disableAutoPop = false;
	public static void SetDisableAutoPop(bool disabled) {
		disableAutoPop = disabled;
	}

    public static void ShowIfReady() {
		if ( disableAutoPop ) {
			return;
		}
        // The reward is due when the time left is zero or negative. For example, a period of 86400
        // s with the last claim 90000 s ago leaves -3600 s, so the dialog is queued.
        if ( Session.Exists && UserProfile.Current != null && 
             UserProfile.Current.Info.TutorialFinished && 
             DailyRewardDialog.GetTimeLeft().TotalSeconds <= 0 ) {
            Session.Instance.Queues.QueueCanvas(() => {
                DailyRewardDialog.Show();
            }, SessionCallbackQueues.PRIORITY_MEDIUM);
        }
    }
    
    public static DailyRewardDialog Show() {
        // Returns null when the dailyRewards flag check fails or no dialog prefab is configured,
        // so callers must handle null.
        if (!FeatureFlags.CheckFlag("dailyRewards", false)) {
            return null;
        }
        
        DailyRewardDialog result = null;
        
        var uiConfig = Config.Shared.uiConfig;
        if (uiConfig.dailyRewardDialog != null)
        {
            var prefab = ResourceLoader.Instance.Load (uiConfig.dailyRewardDialog);
            result = RootUI.AddDialogPrefab<DailyRewardDialog>(prefab);
        
            int day;
            var schedule = DailyRewardDialog.GetRewardSchedule(out day);
            var timeLeft = DailyRewardDialog.GetTimeLeft();
            result.Setup(schedule, day, timeLeft);
        }
        
        return result;
    }
    
    private void Setup(DailyRewardSchedule schedule, int currentDay, TimeSpan timeLeft) {
        
        // Days left and final reward name
        var targetCount = schedule.rewards.Length;
        // Days still to go before the last reward. With 7 rewards and currentDay 4, days = 2 and
        // the plural text is used. On the last day days is 0, which picks the "today" text.
        var days = targetCount - currentDay - 1;
        var daysLabelKey = days > 0 ? days == 1 ? "daily-reward-target-singular" : "daily-reward-target" : "daily-reward-target-today";
        var target = schedule.rewards[schedule.rewards.Length - 1];
        targetLabel.text = Lang.Tran(daysLabelKey, new Dictionary<string, string>() {
            { "target", DailyRewardItem.GetlLabelString(target).ToUpper() },
            { "days", days.ToString() }
        });
        
        // Todays reward popup
        var todayReward = schedule.rewards[currentDay];
        if (todayReward.imageLarge != null) {
            ResourceLoader.Instance.LoadInto(todaySymbol.ScalingSprite, todayReward.imageLarge);
            todaySymbol.ScalingSprite = null;
        }
        todaySymbol.SetTemplate(todayReward);
        
        // Rows
        var pages = (schedule.rewards.Length + DailyRewardRow.rowSize - 1) / DailyRewardRow.rowSize;
        var rows = new List<int>();
        for (int i = 0; i < pages; ++i) {
            rows.Add(i);
        }
        contents.Populate(rowPrefab, rows, (panel, row) => {
            panel.Setup(schedule, itemPrefab, row, currentDay);
        });
        
        // Bottom Area
        if (timeLeft.TotalSeconds > 0) {
            StartCoroutine(UpdateButton());
        } else {
            startBackgroundClaim();
        }
    }
    
    /// <summary>
    /// Records the claim in the profile before any server reply, so GetTimeLeft restarts the full
    /// period at once. The close button is hidden, so the dialog can only be left through
    /// OnClaimClicked.
    /// </summary>
    private void startBackgroundClaim() {
        this.backgroundClaimComplete = false;
        this.backgroundClaimStarted = true;
        buttonLabel.SetText(Lang.Tran("btn-claim-dailly-reward"));
        Dialog.CloseButton.gameObject.SetActive(false);
        
        var currentTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        var profileExtra = Session.Instance.Profile.profileExtraTo;
        profileExtra.lastClaimedLoginRewardTime = currentTime;
        
        // With mocked comms, the reward for the current day is queued for a RewardDialog locally
        // and completion is flagged at once. Otherwise completion waits for the command callback.
        if(!DeviceSettings.MockedComms) {
            comms.ClaimLoginRewardCommand.Send(currentTime, () => {
                this.backgroundClaimComplete = true;
            });
        } else {
            int dayIndex;
            var schedule = DailyRewardDialog.GetRewardSchedule(out dayIndex);
            BaseReward template = schedule.rewards[dayIndex];
            var reward = new RewardTO{ rewardTemplate = template };
            RewardDialog.Enqueue(reward);
            this.backgroundClaimComplete = true;
        }
        // Counted after the mocked branch has read the claimed day's reward from GetRewardSchedule.
        profileExtra.lastClaimedLoginRewardDay++;
    }
    
    /// <summary>
    /// Keeps a quick-load transition up while the claim is in flight, then releases it and closes
    /// the dialog.
    /// </summary>
    private IEnumerator WaitForBackgroundClaim() {
        var transitionLock = Transition.Show(TransitionType.QuickLoad);
        while(!this.backgroundClaimComplete) {
            yield return null;
        }
        transitionLock.Release();
        Close();
    }
        
    /// <summary>
    /// Keeps the button disabled and refreshes its countdown text once a second. When the time runs
    /// out, it enables the button, starts the claim and ends.
    /// </summary>
    private IEnumerator UpdateButton() {
        var buttonSymbol = buttonLabel.GetComponent<ButtonSymbol>();
        buttonSymbol.Disable();
        while (true) {
            var timeLeft = DailyRewardDialog.GetTimeLeft();
            if (timeLeft.TotalSeconds > 0) {
                buttonLabel.SetText(Lang.Tran("btn-claim-dailly-reward-in", new Dictionary<string, string>() {
                    { "time", DateUtils.CreateFullTimeSpanString(timeLeft, string.Empty) }
                }));
                yield return new WaitForSeconds(1f);;
            } else {
                buttonSymbol.Enable();
                startBackgroundClaim();
                break;
            }
        }
        yield return null;
    }
    
    /// <summary>
    /// The globals period in seconds is the fallback. When dailyRewardPeriods is present, the value
    /// from ConfigUtils.Resolve replaces it.
    /// </summary>
    private static TimeSpan GetDailyRewardPeriod() {
        var period = Config.Shared.globals.dailyRewardPeriod;
        var protoPeriods = Config.Shared.globals.dailyRewardPeriods;
        if (protoPeriods != null) {
            period = ConfigUtils.Resolve(protoPeriods, period);
        }
        return TimeSpan.FromSeconds(period);
    }
    
    public static DateTime GetNextRewardTime() {
        var profileExtra = Session.Instance.Profile.profileExtraTo;
        var lastClaimedLoginTime = DateUtils.UnixTimeStampToDateTime(profileExtra.lastClaimedLoginRewardTime);
        var period = GetDailyRewardPeriod();
        return lastClaimedLoginTime + period;
    }
    
    private static TimeSpan GetTimeLeft() {
        var profileExtra = Session.Instance.Profile.profileExtraTo;
        var lastClaimedLoginTime = DateUtils.UnixTimeStampToDateTime(profileExtra.lastClaimedLoginRewardTime);
        var currentTime = BasicServerTime.Instance.GetCurrentTime();
        var timeSince = currentTime - lastClaimedLoginTime;
        var period = GetDailyRewardPeriod();
        return period - timeSince;
    }

    /// <summary>
    /// Walks calendar-1, calendar-2 and so on, subtracting each calendar's length from the
    /// claimed-day count until the count falls inside one. If a numbered calendar is missing, the
    /// remainder wraps around the default calendar. For example, lengths 7 and 14 with 25 claimed
    /// days give 25 - 7 = 18, then 18 - 14 = 4; with no calendar-3 and a default of length 3, the
    /// day is 4 % 3 = 1. Returns null if the default calendar is missing too.
    /// </summary>
    private static DailyRewardSchedule GetRewardSchedule(out int dayIndex) {
        var profileExtra = Session.Instance.Profile.profileExtraTo;
        dayIndex = profileExtra.lastClaimedLoginRewardDay;
        DailyRewardSchedule schedule = null;
        
        var round = 0;
        while(true) {
            round++;
            var scheduleId = "calendar-" + round;
            var calendar = Config.Shared.GetDailyRewardScheduleById(scheduleId);
            if (calendar != null) {
                int roundLength = calendar.rewards.Length;
                if (dayIndex < roundLength) {
                    // Found the round
                    schedule = calendar;
                    break;
                } else {
                    // Decrement and move to next round
                    dayIndex -= roundLength;
                }
            } else {
                // Can't move forward, use looping calendar
                break;
            }
        }
        if (schedule == null) {
            schedule = Config.Shared.GetDailyRewardScheduleById("default");
            if (schedule != null) {
                int roundLength = schedule.rewards.Length;
                dayIndex = dayIndex % roundLength;
            }
        }
        return schedule;
    }

    /// <summary>
    /// Does nothing until a claim has started. While the claim is pending, it flushes the network,
    /// disables the button and waits before closing.
    /// </summary>
    public void OnClaimClicked() {
        if(this.backgroundClaimStarted) {
            if(this.backgroundClaimComplete) {
                Close();
            } else {
                Session.Instance.Network.FlushASAP();
                var buttonSymbol = buttonLabel.GetComponent<ButtonSymbol>();
                buttonSymbol.Disable();
                StartCoroutine(WaitForBackgroundClaim());
            }
        }
    }

    /// <summary>
    /// Closes only while the countdown is still running and no claim has begun, so a due or pending
    /// claim keeps the dialog open.
    /// </summary>
    public override void CloseFromBackground() {
        if (GetTimeLeft().TotalSeconds > 0 && !backgroundClaimStarted && !backgroundClaimComplete){
            base.CloseFromBackground();
        }
    }
        
}
