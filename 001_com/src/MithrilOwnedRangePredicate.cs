/*
 * Passes when the user's owned Mithril lies inside an inclusive min/max window, where a bound of
 * -1 means that side is unbounded. It works only while the "mithril" feature flag is on.
 */
using com.torvinex.wolf.config;

public class MithrilOwnedRangePredicate : BasePredicate
{
    public readonly MithrilOwnedRangeRequirement template;
    
    public MithrilOwnedRangePredicate(MithrilOwnedRangeRequirement requirement)
        : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        if (! FeatureFlags.CheckFlag("mithril", false))
        {
            return false;
        }

        // Each bound starts as passed, so a -1 bound can never fail. For example, with min 10 and
        // max -1, owning 25 passes and owning 5 fails.
        bool minMithrilPassed = true;
        bool maxMithrilPassed = true;

        // -1 represents no range	
        if ((template.minMithrilRequired != -1) && 
            (GetCurrentProgress(context) < template.minMithrilRequired))
        {
            minMithrilPassed = false;
        }

        if ((template.maxMithrilRequired != -1) &&
            (GetCurrentProgress(context) > template.maxMithrilRequired))
        {
            maxMithrilPassed = false;
        }

        return minMithrilPassed && maxMithrilPassed;
    }

    public override int GetGoalProgress()
    {
        if (!FeatureFlags.CheckFlag("mithril", false))
        {
            return 0;
        }

        // The goal is the lower bound, so with no minimum the reported goal is -1.
        return template.minMithrilRequired;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        if (!FeatureFlags.CheckFlag("mithril", false))
        {
            return 0;
        }

        if (context.Profile is UserProfile)
        {
            return (context.Profile as UserProfile).Info.OwnedMithril;
        }

        return 0;
    }
}
