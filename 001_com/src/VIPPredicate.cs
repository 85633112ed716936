/*
 * Passes when the context profile's extra data marks it as VIP. Progress is 0 or 1 against a goal
 * of 1.
 */
using com.torvinex.wolf.config;

public class VIPPredicate : BasePredicate
{
    public readonly VIPRequirement template;

    public VIPPredicate(VIPRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // A missing profile or missing extra data counts as non-VIP instead of throwing.
        if( context.Profile != null && context.Profile.profileExtraTo != null )
        {
            return context.Profile.profileExtraTo.isVip;
        }
        return false;
    }

    public override int GetGoalProgress()
    {
        return 1;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        return Evaluate(context) ? 1 : 0;
    }
}
