/*
 * Passes when a quest's current state, derived from the session's quest list, equals the
 * configured state. Quest change events are forwarded so the requirement can be rechecked.
 */
using System;

using com.torvinex.wolf.config;

public class QuestStatePredicate : BasePredicate
{
    public readonly QuestStateRequirement template;

    public QuestStatePredicate(QuestStateRequirement requirement)
        : base(requirement)
	{
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        QuestStateRequirement req = this.template;

        if (req == null)
        {
            return false;
        }

        QuestStates state = GetQuestState(req.quest_id);

        return state == req.state;
    }

    public override void AttachUserRecheck(Action recheck)
    {
        Session.Instance.Quests.OnChanged += recheck;
    }

    public override void DetachUserRecheck(Action recheck)
    {
        Session.Instance.Quests.OnChanged -= recheck;
    }

    /// <summary>
    /// States are tested in priority order: a completed quest counts as Claimed, one whose status
    /// can complete counts as Completed, a non-hidden suggested quest counts as Active, and
    /// anything else counts as Hidden.
    /// </summary>
    private QuestStates GetQuestState (string questId)
    {
        var quests = Session.Instance.Quests;  

        if (quests.IsQuestCompleted(questId))
        { 
            return QuestStates.Claimed; 
        }

        var questStatus = quests.GetQuestStatus(questId);

        if (questStatus.CanComplete())
        {
            return QuestStates.Completed;
        }

        if (! questStatus.Template.hidden && quests.GetSuggestedQuests(false).Contains(questStatus.Template))
        {
            return QuestStates.Active;
        }

        return QuestStates.Hidden;
    }
}
