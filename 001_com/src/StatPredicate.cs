/*
 * Passes when a user profile's stat reaches the template value truncated to an integer. Progress
 * is the stat, and the goal is that value.
 */
using com.torvinex.wolf.config;

public class StatPredicate : BasePredicate
{
    public readonly StatRequirement template;

    public StatPredicate(StatRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        return GetCurrentProgress(context) >= GetGoalProgress();
    }

    public override int GetGoalProgress()
    {
        return (int)template.value;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        UserProfile profile = context.Profile as UserProfile;
        // Profiles that are not UserProfile report 0, which fails any positive goal.
        return profile != null ? profile.Stats.GetStat(template.stat) : 0;
    }
}
