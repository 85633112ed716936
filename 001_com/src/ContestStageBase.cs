/*
 * Shared base for contest stage handlers. It holds the contest and stage templates, tracks the
 * stage's start and expiry in server time, and exposes virtual hooks that subclasses override for
 * UI, starting contests and transitions. Prep must run first, since UpdateState, the UI helpers
 * and the analytics code read the templates it sets. UpdateState then derives times from a server
 * ContestTO and raises Changed, and TransitionLiveFrom hands over from the previous handler, which
 * raises TransitionedOut to its listeners. Once a stage has expired, polling nudges the server
 * once per handler instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public abstract class ContestStageBase
{
    public string Id { get; protected set; }
    protected UserContests contests;
    protected UserProfile profile;
    public ContestTemplate ContestTemplate { get; private set; }
    public ContestStage StageTemplate { get; private set; }
    public DateTime StartTime = DateTime.MinValue;
    /// <summary>
    /// DateTime.MinValue here marks a stage with no expiry, which HasExpireTime and IsExpired test
    /// for.
    /// </summary>
    public DateTime ExpireTime = DateTime.MinValue;
    public ContestType ContestType { get; private set; }
    public bool HasExpireTime
    {
        get
        {
            return ExpireTime != DateTime.MinValue;
        }
    }

    /// <summary>
    /// Set the first time TryNudgeForNextStage sends a nudge and never cleared, so each handler
    /// nudges at most once.
    /// </summary>
    public bool HaveNudged
    {
        get;
        private set;
    }

    public bool UserHaveSeen;

    public event Action Changed;

    public event Action<ContestStageBase> TransitionedOut;

    protected ContestStageBase()
    {
    }

    public virtual void Prep(UserContests contests, ContestTemplate contestTemplate, ContestStage stageTemplate, ContestType type)
    {
        this.contests = contests;
        // profile is null when contests.Profile is not a UserProfile, because the cast uses as.
        this.profile = contests.Profile as UserProfile;
        ContestTemplate = contestTemplate;
        StageTemplate = stageTemplate;
        ContestType = type;
    }
    
    public virtual void UpdateState(ContestTO state)
    {
        if (state == null)
            return;
        Id = state.id;
        // Expiry is set only when the state has a positive start time and the stage resolves a
        // positive duration; otherwise the stage is open-ended and StartTime keeps its previous
        // value on a non-positive start. Example: start 10:00 with 3600 seconds gives ExpireTime
        // 11:00.
        if (state.stageStartTime > 0)
        {
            StartTime = DateUtils.UnixTimeStampToDateTime(state.stageStartTime);
            if (ConfigUtils.Resolve(StageTemplate.envDurationSeconds, 0) > 0)
            {
                ExpireTime = StartTime.AddSeconds(ConfigUtils.Resolve(StageTemplate.envDurationSeconds, 0));
            } else
            {
                ExpireTime = DateTime.MinValue;
            }
        } else
        {
            ExpireTime = DateTime.MinValue;
        }

        AnnounceChanged();
    }

    public virtual bool IsStateStillAppliable(ContestTO pastState)
    {
        return true;
    }

    public virtual void StateEnteredPreSync(ContestTO pastState)
    {
    }

    protected virtual void StateEnteredLive(ContestTO state=null)
    {
    }

    public virtual void TransitionLiveFrom(ContestStageBase previousStage, ContestTO state=null)
    {
        if (state != null)
        {
            // Order matters: the state is applied and the live hook runs before the previous stage
            // is told, so TransitionedOut listeners receive a handler that is already live.
            UpdateState(state);
        }
        
        StateEnteredLive(state);
        
        if (previousStage != null)
        {
            previousStage.OnTransitionedLiveTo(this);
        }
    }

    protected virtual void OnTransitionedLiveTo(ContestStageBase newStage)
    {
        if (TransitionedOut != null)
        {
            TransitionedOut(newStage);
        }
    }

    protected void AnnounceChanged()
    {
        if (Changed != null)
        {
            Changed();
        }
    }

    public bool IsExpired()
    {
        // Open-ended stages never count as expired.
        return HasExpireTime && Wolf.BasicServerTime.Instance.GetCurrentTime() >= ExpireTime;
    }

    public TimeSpan GetTimeSince()
    {
        return Wolf.BasicServerTime.Instance.GetCurrentTime() - StartTime;
    }

    public TimeSpan GetTimeToExpire()
    {
        // Negative once the stage has expired; TryNudgeForNextStage logs this negative value.
        return ExpireTime - Wolf.BasicServerTime.Instance.GetCurrentTime();
    }

    protected bool IsStageExpired(ContestTO state)
    {
        long stageStartTime = state.stageStartTime;
        // Uses the stage named in the given state, which may differ from this handler's
        // StageTemplate.
        var stageTo = Array.Find(ContestTemplate.stages, s => s.id == state.contestStage);
        if (stageTo != null)
        {
            int envDurationSeconds = ConfigUtils.Resolve(stageTo.envDurationSeconds, 0);
            if (envDurationSeconds > 0)
            {
                // The duration is multiplied by 1000 before it is added to the raw timestamp, so
                // stageStartTime is handled as milliseconds here. Example: start 1,000,000 and 60
                // seconds give an end at 1,060,000.
                var endTime = DateUtils.UnixTimeStampToDateTime(stageStartTime + (envDurationSeconds * 1000));
                return Wolf.BasicServerTime.Instance.GetCurrentTime() >= endTime;
            }
        }
        return false;
    }

    protected string GetLangKey()
    {
        return ContestTemplate != null ? ContestTemplate.type.ToString().ToLower() : string.Empty;
    }

    public virtual void OnPrePollNotification()
    {
        TryNudgeForNextStage();
    }

    public virtual bool TryNudgeForNextStage()
    {
        // Runs only after expiry; the flag is set before enqueuing, so a repeated poll does not
        // enqueue a second command.
        if (IsExpired() && !HaveNudged)
        {
            HaveNudged = true;
            Logger.InfoCh("contests", "Nudging contest: " + ContestTemplate.id + "@" + StageTemplate.id + ": " + Id + " expiredFor: " + GetTimeToExpire());
            comms.NudgeContestCommand.CreateAndEnqueue(Id, ContestTemplate, StageTemplate);
            return true;
        }
        return false;
    }

    public virtual bool IsWaitingActiveOrPost()
    {
        // True for any stage type except None and Finished, and false when there is no stage
        // template.
        return StageTemplate != null ? !(StageTemplate.type == ContestStageType.ContestStageNone || StageTemplate.type == ContestStageType.ContestStageFinished) : false;
    }

    public virtual bool IsInProgress()
    {
        return StageTemplate != null ? StageTemplate.type == ContestStageType.ContestStageInProgress : false;
    }

    public virtual GameObject ShowMainDialog(string relicId=null)
    {
        var contest = FindAvailableContest();
        if (contest != null && contest.mainDialogPrefab != null)
        {
            var asset = ResourceLoader.Instance.Load(contest.mainDialogPrefab, false);
            if (asset)
            {
                return RootUI.AddDialogPrefab(asset);
            }
        }
        return null;
    }

    public virtual void ShowLeaderboard()
    {
    }

    public virtual bool CanStartContest()
    {
        return false;
    }

    public virtual void StartContest()
    {
        // Check for enrolment requirements first
        var contest = FindAvailableContest();
        if (contest == null || !CanStartContest())
            return;

        // The start command and OnContestStartSent run only inside the callback, and only when the
        // enrolment requirements succeed.
        Requirements.Act(contest.enrollRequirements, (RequirementActionResult result) =>
        {
            if (result.Success)
            {
                ExecuteStartContestCommand(contest);
                OnContestStartSent(contest);
            }
        });
    }

    protected virtual void ExecuteStartContestCommand(ContestTemplate contest)
    {
    }

    protected virtual void OnContestStartSent(ContestTemplate contest)
    {
    }

    public virtual UnityAsset GetUiPanelAsset()
    {
        return StageTemplate != null ? StageTemplate.uiPanel : null;
    }

    public virtual GameObject LoadUiPanelInto(GameObject target)
    {
        var panel = GetUiPanelAsset();
        return panel != null ? ResourceLoader.Instance.LoadUIPrefabInto(target, panel) : null;
    }

    public virtual bool PopulateCanvasDisplay(UIWidget area)
    {
        // Relic contest types show nothing unless the relicWars feature flag is on.
        if (ContestType == ContestType.RelicWar || ContestType == ContestType.RelicLeague)
        {
            if (!FeatureFlags.CheckFlag("relicWars", false))
                return false;
        }

        if (StageTemplate.canvasHudPanel != null)
        {
            // When the area already has content, the panel is stacked outside it with a 4-unit
            // gap: a pivot above 0.5 puts it below the existing bounds, otherwise above. Example:
            // area min y -100 and panel max y 20 give a y of -124.
            if (area.transform.childCount > 0)
            {
                // Measured before loading, so the new panel is not part of the area's bounds.
                var areaBound = NGUIMath.CalculateRelativeWidgetBounds(area.transform);
                var reportObj = ResourceLoader.Instance.LoadUIPrefabInto(area.gameObject, StageTemplate.canvasHudPanel);
                if (reportObj != null)
                {
                    var reportBound = NGUIMath.CalculateRelativeWidgetBounds(reportObj.transform);
                    float newPos = 0;
                    if (area.pivotOffset.y > 0.5f)
                    {
                        newPos = areaBound.min.y - reportBound.max.y - 4;
                    }
                    else
                    {
                        newPos = areaBound.max.y - reportBound.min.y + 4;
                    }
                    var tPos = reportObj.transform.localPosition;
                    tPos.y = newPos;
                    reportObj.transform.localPosition = tPos;
                    return true;
                }
            } else
            {
                return ResourceLoader.Instance.LoadUIPrefabInto(area.gameObject, StageTemplate.canvasHudPanel) != null;
            }
        }
        return false;
    }

    public virtual void OnUserAllianceChange(Alliance alliance)
    {
    }

    public virtual void OnBattleFinished(TileWorld world)
    {
    }

    public ContestStage FindStage(ContestStageType stage)
    {
        return System.Array.Find(ContestTemplate.stages, (s) => s.type == stage);
    }

    public List<BaseReward> GetRewardsForPosition(int positionIndex)
    {
        // positionIndex is 0-based while reward ranks are 1-based and inclusive. Index 2 matches
        // rewards from the Post stage whose minRank ≤ 3 ≤ maxRank.
        int rank = positionIndex + 1;
        return new List<BaseReward>(System.Array.FindAll(FindStage(ContestStageType.ContestStagePost).stageSuccessfulRewards, r => rank >= r.minRank && rank <= r.maxRank));
    }

    public virtual bool CanHandleStage(ContestStage targetStage)
    {
        return StageTemplate == targetStage;
    }

    public virtual ContestTemplate FindAvailableContest()
    {
        // During a waiting, active or post stage the handler's own template is returned; otherwise
        // it picks the first configured contest of the same type whose display requirements pass,
        // and a null predicate counts as passing.
        if (IsWaitingActiveOrPost() && ContestTemplate != null)
        {
            return ContestTemplate;
        } else
        {
            var contestType = ContestType;
            var context = Session.Instance.RequirementContext;
            return Config.Shared.contests.FirstOrDefault(c =>
            {
                var req = c.displayRequirements;
                var pred = BasePredicate.Create(req);
                return c.type == contestType && (pred == null || pred.Evaluate(context));
            });
        }
    }

    public void SendAnalytic(string eventName, Dictionary<string, string> extraParams=null)
    {
        if (extraParams == null)
        {
            extraParams = new Dictionary<string, string>();
        }
        PopulateAnalyticFields(extraParams);
        Analytics.TrackEvent(eventName, extraParams);
    }

    public virtual void PopulateAnalyticFields(Dictionary<string, string> dict)
    {
        // The three identity keys keep any value the caller already supplied, while the timing
        // keys always overwrite. Remaining time is added only while positive, and start and end
        // stamps only during InProgress.
        if (dict != null && StageTemplate != null && ContestTemplate != null)
        {
            SetKeyIfNotPresent(dict, "pv_contest", ContestTemplate.id);
            SetKeyIfNotPresent(dict, "pv_contest_type", ContestTemplate.type.ToString());
            SetKeyIfNotPresent(dict, "pv_contest_phase", StageTemplate.type.ToString());
            var secondsToExpire = GetTimeToExpire().TotalSeconds;
            if (secondsToExpire > 0)
            {
                dict["pv_contest_phase_time_remaining"] = secondsToExpire.ToString();
            }
            if (StageTemplate.type == ContestStageType.ContestStageInProgress)
            {
                dict["pv_contest_start_ts"] = StartTime.ToString();
                dict["pv_contest_end_ts"] = ExpireTime.ToString();
            }
        }
    }

    private static void SetKeyIfNotPresent(Dictionary<string, string> dict, string key, string value)
    {
        if (!dict.ContainsKey(key))
        {
            dict[key] = value;
        }
    }
}
