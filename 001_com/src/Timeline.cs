/*
 * Tracks the player's progress through configured in-app-purchase timelines. Each UserTimeline
 * walks its template's steps through the phases Inactive, Countdown, InProgress, Cooldown and
 * Finished. Phases are timed from stepStartTime in server milliseconds against step durations
 * given in seconds. UserTimelines builds one UserTimeline per configured template in
 * PopulateFromTO, then restores any saved status onto it. Its throttled Update advances every
 * timeline, and on any change it sends all statuses to the server and raises Updated. A purchase
 * ends the matching in-progress step early through BumpUpdate and forces an immediate update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class UserTimeline
{
    /// <summary>
    /// Configured timeline; its requirement and step list are re-read on every Update.
    /// </summary>
    public readonly InAppPurchaseTimeline Template;

    public TimelineStatusTO.Status StepStatus { get; private set; }
    public InAppPurchaseTimelineStep StepTemplate { get; private set; }
    /// <summary>
    /// Wall-clock time at which the current phase is due to end, recomputed by DeduceStatusExpiry;
    /// null when the phase has no timed deadline.
    /// </summary>
    public DateTime? NextEvent { get; private set; }
    /// <summary>
    /// Server time in milliseconds when the current phase began; each phase deadline adds the
    /// step's configured seconds times 1000 to it.
    /// </summary>
    private long stepStartTime;

    /// <summary>
    /// Null when there is no current step or the current step is not a bundle step.
    /// </summary>
    public InAppPurchaseBundle Bundle {
        get { return (StepTemplate as InAppPurchaseTimelineStepBundle)?.bundle; }
    }

    public UserTimeline(InAppPurchaseTimeline template)
    {
        // The hash code is logged because UserTimelines recreates these objects on every load, so
        // it tells instances apart in the logs.
        Logger.InfoCh("timeline", "Creating timeline " + GetHashCode() + " for " + template.id);

        this.Template = template;
    }

    public void OnDestroy()
    {
    }

    /// <summary>
    /// Snapshot for saving; timelineStepId is null while no step is active.
    /// </summary>
    public TimelineStatusTO PopulateToTO()
    {
        return new TimelineStatusTO {
            stepStartTime = stepStartTime,
            status = StepStatus,
            timelineId = Template.id,
            timelineStepId = StepTemplate?.id,
        };
    }

    /// <summary>
    /// A saved status whose timeline id differs only logs a warning and is still applied. The step
    /// is resolved by id from shared config, and NextEvent is rebuilt because it is not stored in
    /// the transfer object.
    /// </summary>
    public void PopulateFromTO(TimelineStatusTO to)
    {
        stepStartTime = to.stepStartTime;

        if (to.timelineId != Template.id) {
            Logger.WarnCh("timeline", "Timeline mismatch: " + to.timelineId + " != " + Template.id);
        }

        StepTemplate = Config.Shared.GetInAppPurchaseBundleTimelineStepById(to.timelineStepId);
        StepStatus = to.status;

        DeduceStatusExpiry();
    }

    /// <summary>
    /// Backdates the phase start so exactly one full duration has elapsed. With duration 3600 and
    /// now N, stepStartTime becomes N - 3,600,000, so the next InProgress check (now &gt;= start +
    /// duration*1000) passes. StepTemplate must be non-null here.
    /// </summary>
    public void BumpUpdate(long now)
    {
        var oldTime = stepStartTime;

        stepStartTime = now - (StepTemplate.duration * 1000);

        Logger.InfoCh("timeline", "Bumping along timeline " + Template.id + " template=" + StepTemplate?.id + " " + StepStatus + " stepStartTime was " + DateUtils.UnixTimeStampToDateTime(oldTime) + " now " + DateUtils.UnixTimeStampToDateTime(stepStartTime));
    }

    /// <summary>
    /// Returns true when start time, status or step changed; the old values are captured first so
    /// the comparison and the transition log can use them.
    /// </summary>
    public bool Update(long now)
    {
        var oldTime = stepStartTime;
        var oldStatus = StepStatus;
        var oldTemplate = StepTemplate;

        if (Requirements.Eval(Template.requirement)) {
            // A step counts as valid if it is a bundle step whose bundle exists and passes its
            // requirement. A wait step also counts if its waitUntil requirement is not yet met or
            // it lasts more than 10 seconds.
            var hasValidSteps =
                Template.steps.Any(step =>
                    ((step as InAppPurchaseTimelineStepBundle)?.bundle != null &&
                        Requirements.Eval(((InAppPurchaseTimelineStepBundle)step).bundle.requirement)) ||
                    (step is InAppPurchaseTimelineStepWait &&
                        (!Requirements.Eval(((InAppPurchaseTimelineStepWait)step).waitUntil) || step.duration > 10)
                    )
                );

            if (hasValidSteps) {
                // ProcessStatus makes one transition per call and returns true once settled.
                // Looping lets one update cross several phases, for example when countdownBefore
                // is 0 or much time has passed. The counter stops after 1000 passes.
                var safety = 0;
                while (!ProcessStatus(now)) {
                    Logger.InfoCh("timeline", "Unsettled timeline", Template.id, "from", oldTemplate?.id ?? "NULL", oldStatus, DateUtils.UnixTimeStampToDateTime(oldTime), "to", StepTemplate?.id ?? "NULL", StepStatus, DateUtils.UnixTimeStampToDateTime(stepStartTime));
                    safety++;
                    if (safety >= 1000) {
                        Logger.ErrorCh("timeline", -1, "Timeline " + Template.id + " contains infinite (>" + 1000 + ") loop");
                        break;
                    }
                }
            } else {
                // Inactive and Finished are kept as they are; any other phase is dropped to
                // Inactive, and the step is cleared.
                if (StepStatus != TimelineStatusTO.Status.Inactive && StepStatus != TimelineStatusTO.Status.Finished) {
                    Logger.WarnCh("timeline", "Timeline with no valid steps", Template.id);
                    StepStatus = TimelineStatusTO.Status.Inactive;
                }
                stepStartTime = 0;
                StepTemplate = null;
            }
        } else {
            if (StepStatus != TimelineStatusTO.Status.Inactive && StepStatus != TimelineStatusTO.Status.Finished) {
                StepStatus = TimelineStatusTO.Status.Inactive;
            }
            stepStartTime = 0;
            StepTemplate = null;
        }

        // Step templates are compared by reference, so a different object with the same id still
        // counts as a change.
        var changed = (oldTime != stepStartTime || oldStatus != StepStatus || oldTemplate != StepTemplate);

        if (changed) {
            // NextEvent is recomputed only on change, since it depends solely on the three
            // compared fields.
            DeduceStatusExpiry();

            Logger.InfoCh("timeline", "Timeline " + GetHashCode() + " transition", Template.id, "from", oldTemplate?.id ?? "NULL", oldStatus, DateUtils.UnixTimeStampToDateTime(oldTime), "to", StepTemplate?.id ?? "NULL", StepStatus, DateUtils.UnixTimeStampToDateTime(stepStartTime));

            var openDialog = true;

            // The automatic dialog is suppressed when a live bundle was just shown, but the start
            // event below is still tracked.
            if (UserProfile.Current?.LiveBundles != null && UserProfile.Current.LiveBundles.HasJustShownLiveBundle) {
                openDialog = false;
            }

            if (StepStatus == TimelineStatusTO.Status.InProgress && openDialog) {
                var bundleStep = StepTemplate as InAppPurchaseTimelineStepBundle;
                if (bundleStep != null && bundleStep.inProgressDialog != null) {
                    // The dialog is queued for later, so the current state is captured. The
                    // callback opens the dialog only if the timeline has not moved on meanwhile;
                    // otherwise it discards it.
                    var queuedStepStartTime = stepStartTime;
                    var queuedStepStatus = StepStatus;
                    var queuedStepTemplate = StepTemplate;

                    Session.Instance.Queues.QueueNonBattle(() => {
                        if (stepStartTime == queuedStepStartTime && StepStatus == queuedStepStatus && StepTemplate == queuedStepTemplate) {
                            OpenDialog("automatic");
                        } else {
                            Logger.InfoCh("timeline", "Discarding invalid dialog from " + GetHashCode() + " " + Template.id);
                        }
                    });
                }

                // Tracked whenever a change lands in InProgress, whether or not a dialog was
                // queued.
                Analytics.TrackEvent("bundle.start", new Dictionary<string, string> {
                    { "iap_timeline", Template.id },
                    { "iap_bundle", Bundle.id }
                });
            } else if (oldStatus == TimelineStatusTO.Status.InProgress) {
                // Leaving InProgress reports the finished bundle from the step that was active
                // before this update.
                var bundleStep = oldTemplate as InAppPurchaseTimelineStepBundle;

                if (bundleStep != null && bundleStep.bundle != null) {
                    Analytics.TrackEvent("bundle.finish", new Dictionary<string, string> {
                        { "iap_timeline", Template.id },
                        { "iap_bundle", bundleStep.bundle.id }
                    });
                }
            }
        }

        return changed;
    }

    public void OpenDialog(string trafficSource)
    {
        // trafficSource is passed through to the dialog; the queued automatic path passes
        // "automatic".
        FullscreenBundleDialog.ShowInProgress(this, StepTemplate as InAppPurchaseTimelineStepBundle, Template.id, trafficSource);
    }

    /// <summary>
    /// Example: in Countdown with stepStartTime 1,000,000 and countdownBefore 30, NextEvent is the
    /// time for 1,030,000 ms.
    /// </summary>
    private void DeduceStatusExpiry()
    {
        NextEvent = null;

        switch (StepStatus) {
        case TimelineStatusTO.Status.Inactive:
        default:
            break;
        case TimelineStatusTO.Status.Countdown:
            {
                if (StepTemplate != null) {
                    NextEvent = DateUtils.UnixTimeStampToDateTime(stepStartTime + StepTemplate.countdownBefore * 1000);
                }
            }
            break;
        case TimelineStatusTO.Status.InProgress:
            {
                var waitStep = StepTemplate as InAppPurchaseTimelineStepWait;

                // A wait step with a waitUntil requirement ends when that requirement holds, not
                // at a time, so it has no deadline.
                if (waitStep != null && waitStep.waitUntil != null) {
                    NextEvent = null;
                } else if (StepTemplate != null) {
                    NextEvent = DateUtils.UnixTimeStampToDateTime(stepStartTime + StepTemplate.duration * 1000);
                }
            }
            break;
        case TimelineStatusTO.Status.Cooldown:
            {
                if (StepTemplate != null) {
                    NextEvent = DateUtils.UnixTimeStampToDateTime(stepStartTime + StepTemplate.cooldownAfter * 1000);
                }
            }
            break;
        case TimelineStatusTO.Status.Finished:
            NextEvent = null;
            break;
        }
    }

    /// <summary>
    /// Applies at most one phase transition and returns true when nothing more can happen at this
    /// time. Each transition restarts stepStartTime at now, so the next phase is timed from the
    /// moment of transition.
    /// </summary>
    private bool ProcessStatus(long now)
    {
        var complete = false;

        var bundleStep = StepTemplate as InAppPurchaseTimelineStepBundle;
        // A bundle step whose bundle is missing or fails its requirement is forced to Finished in
        // any phase. The switch below then advances past it in the same call.
        if (bundleStep != null) {
            if (bundleStep.bundle == null || !Requirements.Eval(bundleStep.bundle.requirement)) {
                StepStatus = TimelineStatusTO.Status.Finished;
                stepStartTime = now;
            }
        }

        switch (StepStatus) {
        case TimelineStatusTO.Status.Inactive:
            if (Requirements.Eval(Template.requirement)) {
                // First() needs a non-empty step list; Update only reaches this loop when at least
                // one valid step exists.
                StepTemplate = Template.steps.First();
                StepStatus = TimelineStatusTO.Status.Countdown;
                stepStartTime = now;
            } else {
                complete = true;
            }
            break;
        case TimelineStatusTO.Status.Countdown:
            // Example: stepStartTime 0, countdownBefore 60, now 60,000 gives beginNow true, since
            // the comparison includes equality.
            var beginNow = (now >= (stepStartTime + StepTemplate.countdownBefore * 1000));
            if (beginNow) {
                StepStatus = TimelineStatusTO.Status.InProgress;
                stepStartTime = now;
            } else {
                complete = true;
            }
            break;
        case TimelineStatusTO.Status.InProgress:
            var waitStep = StepTemplate as InAppPurchaseTimelineStepWait;
            // A wait step with waitUntil ends as soon as its requirement passes; every other step
            // ends after its duration.
            var endNow = (waitStep?.waitUntil != null) ?
                Requirements.Eval(waitStep.waitUntil) :
                (now >= stepStartTime + StepTemplate.duration * 1000);

            if (endNow) {
                StepStatus = TimelineStatusTO.Status.Cooldown;
                stepStartTime = now;
            } else {
                complete = true;
            }
            break;
        case TimelineStatusTO.Status.Cooldown:
            var endCooldown = (now >= stepStartTime + StepTemplate.cooldownAfter * 1000);

            if (endCooldown) {
                StepStatus = TimelineStatusTO.Status.Finished;
                stepStartTime = now;
            } else {
                complete = true;
            }
            break;
        case TimelineStatusTO.Status.Finished:
            // The next step is found by id. If the id is not found, FindIndex gives -1, the index
            // becomes 0, and the timeline restarts at its first step.
            var currentStepIndex = Array.FindIndex<InAppPurchaseTimelineStep>(Template.steps, step => step.id == StepTemplate.id) + 1;
            if (currentStepIndex < Template.steps.Length) {
                StepTemplate = Template.steps[currentStepIndex];
                stepStartTime = now;
                StepStatus = TimelineStatusTO.Status.Countdown;
            } else if (Template.repeatable) {
                StepTemplate = null;
                stepStartTime = now;
                StepStatus = TimelineStatusTO.Status.Inactive;
            } else {
                // A non-repeatable timeline stays Finished with no step and settles.
                StepTemplate = null;
                stepStartTime = now;
                complete = true;
            }
            break;
        }

        return complete;
    }

    /// <summary>
    /// Backdates the current phase by its length plus 10 seconds so the next update sees it as
    /// elapsed; Inactive and Finished are left unchanged.
    /// </summary>
    public void DebugAdvanceToNextStep(long currentTime)
    {
        if (StepTemplate != null) {
            switch (StepStatus) {
            case TimelineStatusTO.Status.Countdown:
                stepStartTime = currentTime - (StepTemplate.countdownBefore + 10) * 1000;
                break;
            case TimelineStatusTO.Status.InProgress:
                stepStartTime = currentTime - (StepTemplate.duration + 10) * 1000;
                break;
            case TimelineStatusTO.Status.Cooldown:
                stepStartTime = currentTime - (StepTemplate.cooldownAfter + 10) * 1000;
                break;
            }
        }
    }
}


public class UserTimelines : PlayerComponent
{
    /// <summary>
    /// One entry per configured timeline, keyed by template id.
    /// </summary>
    private readonly Dictionary<string, UserTimeline> timelines = new Dictionary<string, UserTimeline>();
    /// <summary>
    /// Server time in milliseconds before which Update does nothing; 0 lets the first call through.
    /// </summary>
    private long nextUpdateTime = 0;

	/// <summary>
	/// Raised after an update in which at least one timeline changed.
	/// </summary>
	public event Action Updated;

    public UserTimelines()
    {
    }

	public override void SetParent(PlayerProfile profile)
	{
        base.SetParent(profile);
	}

    /// <summary>
    /// Among in-progress bundle timelines, the one whose NextEvent is earliest comes first.
    /// Math.Sign reduces the long difference to -1, 0 or 1 so it fits the int comparison.
    /// </summary>
    public UserTimeline GetTimelineWithBundleEndingSoonest()
    {
        var tsInProgress = timelines.Where(t => t.Value.StepStatus == TimelineStatusTO.Status.InProgress && t.Value.Bundle != null).Select(t => t.Value).ToList();
        tsInProgress.Sort((a, b) => Math.Sign((a.NextEvent ?? DateTime.MinValue).ToFileTime() - (b.NextEvent ?? DateTime.MinValue).ToFileTime()));
        return tsInProgress.FirstOrDefault();
    }

    public UserTimeline GetTimelineById(string id)
    {
        // Returns null for a null, empty or unknown id.
        return string.IsNullOrEmpty(id) || !timelines.ContainsKey(id) ? null : timelines[id];
    }

    /// <summary>
    /// Rebuilds every timeline from current config before applying saved statuses. Saved statuses
    /// for templates no longer configured are logged and dropped, and templates without a saved
    /// status keep their constructor state.
    /// </summary>
    public override void PopulateFromTO(PlayerTO to)
    {
        base.PopulateFromTO(to);

        foreach (var t in timelines) {
            t.Value.OnDestroy();
        }
        timelines.Clear();

        foreach (var tmpl in Config.Shared.inAppPurchaseBundleTimelines) {
            timelines[tmpl.id] = new UserTimeline(tmpl);
        }

        if (to.profileExtra != null) {
            foreach (var pTs in to.profileExtra.timelineStatuses) {
                UserTimeline t = null;
                if (timelines.TryGetValue(pTs.timelineId, out t)) {
                    t.PopulateFromTO(pTs);
                } else {
                    Logger.WarnCh("timeline", "Timeline has been erased: " + pTs.timelineId);
                }
            }
        }
    }

    public override void PopulateToTO(PlayerTO to)
    {
        base.PopulateToTO(to);

        // The saved array is replaced as a whole, with one entry per timeline, so profileExtra
        // must already exist.
        ArrayUtils.ClearArray(ref to.profileExtra.timelineStatuses);
        ArrayUtils.AddToArray(ref to.profileExtra.timelineStatuses, timelines.Values.Select(t => t.PopulateToTO()).ToArray());
    }

    /// <summary>
    /// Skips work until the 5-second throttle expires, while any dialog is open, and while there is
    /// no session or a scene is travelling or transitioning.
    /// </summary>
    public void Update()
    {
        var currentServerTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        if (nextUpdateTime > currentServerTime) {
            return;
        }

        if (RootUI.Instance.HasDialog) {
            return;
        }

        if (!Session.Exists || Session.Instance.Scenes.TravellingOrTransitioning) {
            return;
        }

        UpdateTimelines(currentServerTime);
    }

    private void UpdateTimelines(long currentTime)
    {
        // The next time is set before processing, so direct calls from purchase or debug paths
        // also push the scheduled update 5 seconds out.
        nextUpdateTime = currentTime + (5000);

        var anyChanged = false;

        foreach (var t in timelines.Values) {
            if (t.Update(currentTime)) {
                anyChanged = true;
            }
        }

        if (anyChanged) {
            // On any change, the statuses of all timelines are sent, not only the ones that
            // changed.
            comms.SetInAppPurchaseTimelinesCommand.CreateAndEnqueue(timelines.Values.Select(t => t.PopulateToTO()).ToList());

            if (Updated != null) {
                Updated();
            }
        }
    }

    /// <summary>
    /// Ends the current step of every in-progress timeline whose bundle sells skuId. It then
    /// updates at once, bypassing the throttle and the dialog and scene checks.
    /// </summary>
    public void BumpAlongBecauseOfPurchase(string skuId)
    {
        var currentServerTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();

        foreach (var t in timelines.Values) {
            if (t.Bundle != null && t.StepStatus == TimelineStatusTO.Status.InProgress && t.Bundle.sku_id == skuId) {
                t.BumpUpdate(currentServerTime);
            }
        }

        UpdateTimelines(currentServerTime);
    }

    /// <summary>
    /// Advances only the first timeline that is not Inactive, then forces an update.
    /// </summary>
    public void DebugNudgeTimeline()
    {
        var currentServerTime = ServerTime.NowMs;

        var first = timelines.Values.FirstOrDefault(x => x.StepStatus != TimelineStatusTO.Status.Inactive);

        if (first != null) {
            first.DebugAdvanceToNextStep(currentServerTime);
        }

        UpdateTimelines(currentServerTime);
    }
}
