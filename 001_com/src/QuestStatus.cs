/*
 * Tracks one quest's progress for the UI. Each status wraps a quest template and gets its
 * UserQuests through SetParent, then reports goal progress, current progress and whether the quest
 * can be completed. Requirement quests measure progress with a predicate built from the template's
 * requirement. Timed quests measure the change in a stat between the quest's start and end times.
 * Complete queues the reward dialog unless the quest is already completed.
 */
using System;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf;

public abstract class QuestStatus
{
    public QuestTemplate Template { get; protected set; }
    protected UserQuests userQuests;

    public abstract bool CanComplete();
    public abstract int GetGoalProgress();
    public abstract int GetCurrentProgress();

    public QuestStatus(QuestTemplate template)
    {
        Template = template;
    }

    public virtual void SetParent(UserQuests userQuests)
    {
        this.userQuests = userQuests;
    }

    /// <summary>
    /// SetParent must have run first, because userQuests stays null until then.
    /// </summary>
    public virtual bool IsCompleted()
    {
        return userQuests.IsQuestCompleted(Template);
    }

    public virtual void Complete()
    {
        if (!IsCompleted()) {
            RewardDialog.Enqueue(Template);
        }
    }

    /// <summary>
    /// The ratio is taken as a float before rounding, so progress 3 of goal 4 gives 0.75 * 100 =
    /// 75.
    /// </summary>
    public int GetPercentageProgress()
    {
        return SAMath.RoundToInt(GetCurrentProgress() / (float)GetGoalProgress() * 100);
    }

}


public class RequirementQuestStatus : QuestStatus
{
    private BasePredicate predicate;
    private int goalProgress = 0;

    public RequirementQuestStatus(RequirementQuest template) : base(template)
    {
        predicate = BasePredicate.Create(template.requirement);
        if (predicate == null)
            Debug.LogWarning("Got null predicate: " + template.id);
    }

    public override void SetParent(UserQuests userQuests)
    {
        base.SetParent(userQuests);

        // The goal is read once here, while current progress is asked of the predicate on every
        // call.
        if (predicate != null)
            goalProgress = predicate.GetGoalProgress();
        else
            Logger.ErrorCh("UI", 45, "Null predicate when SetParent is called.");
    }

    public override int GetGoalProgress()
    {
        return goalProgress;
    }

    public override int GetCurrentProgress()
    {
        return predicate.GetCurrentProgress(Session.Instance.RequirementContext);
    }

    public override bool CanComplete()
    {
        if (IsCompleted() || GetCurrentProgress() < goalProgress)
            return false;

        return true;
    }
}


public class TimedQuestStatus : QuestStatus
{
    private TimedQuest timedQuest = null;
    private System.DateTime questStartTime;
    private System.DateTime questEndTime;

    public override bool CanComplete()
    {
        if (timedQuest == null)
            return false;

        long currentServerTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
        // The window includes the start time and excludes the end time: at exactly endTime the
        // quest can no longer be completed.
        if (currentServerTime < (long)timedQuest.startTime || currentServerTime >= (long)timedQuest.endTime)
            return false;

        int diff = Session.Instance.Stats.GetStatChange(timedQuest.statId, questStartTime, questEndTime);
        if (IsCompleted() || diff < timedQuest.statValue)
            return false;

        return true;
    }

    public override int GetGoalProgress()
    {
        return (int)timedQuest.statValue;
    }

    public override int GetCurrentProgress()
    {
        // A completed quest reports its full stat goal, whatever the stat has changed by since.
        return (int)(IsCompleted() ? timedQuest.statValue : (uint)Session.Instance.Stats.GetStatChange(timedQuest.statId, questStartTime, questEndTime));
    }

    public TimedQuestStatus(TimedQuest template) : base(template)
    {
        timedQuest = template;

        if (timedQuest != null) {
            questStartTime = DateUtils.UnixTimeStampToDateTime((long)timedQuest.startTime);
            questEndTime = DateUtils.UnixTimeStampToDateTime((long)timedQuest.endTime);
        }
    }

    public override void SetParent(UserQuests userQuests)
    {
        base.SetParent(userQuests);
    }
}
