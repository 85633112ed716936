/*
 * Passes when the change in a profile stat over the template's number of days lies within the min
 * and max bounds.
 */
using com.torvinex.wolf.config;

public class StatByTimePredicate : BasePredicate
{
    public readonly StatByTimeRequirement template;

    public StatByTimePredicate(StatByTimeRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        int stange = GetCurrentProgress(context);
        // A bound of zero or less turns that side off. For example, min 0 and max 5 accepts any
        // change up to 5. A profile that is not a UserProfile counts as 0.
        return (template.min <= 0 || stange >= template.min) && (template.max <= 0 || stange <= template.max);
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        UserProfile profile = context.Profile as UserProfile;
        return profile != null ? profile.Stats.GetStatChange(template.stat, template.days) : 0;
    }
}
