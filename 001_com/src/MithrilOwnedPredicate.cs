/*
 * Checks that the user's owned Mithril reaches a configured total, but only while the "mithril"
 * feature flag is on. Evaluate compares GetCurrentProgress against GetGoalProgress, and the
 * message reports both numbers.
 */
using com.torvinex.wolf.config;

public class MithrilOwnedPredicate : BasePredicate
{
    public readonly MithrilOwnedRequirement template;

    public MithrilOwnedPredicate(MithrilOwnedRequirement requirement)
        : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // With the flag off, Evaluate fails outright, even though both progress methods would then
        // return 0 and 0 >= 0 would pass.
        if (! FeatureFlags.CheckFlag("mithril", false))
        {
            return false;
        }

        return GetCurrentProgress(context) >= GetGoalProgress();
    }

    public override int GetGoalProgress()
    {
        if (!FeatureFlags.CheckFlag("mithril", false))
        {
            return 0;
        }

        return this.template.mithrilRequired;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        if (!FeatureFlags.CheckFlag("mithril", false))
        {
            return 0;
        }

        // Profiles that are not UserProfile count as owning no Mithril, so a goal of 5 against a
        // current of 0 fails.
        if (context.Profile is UserProfile)
        {
            return (context.Profile as UserProfile).Info.OwnedMithril;
        }

        return 0;
    }

    public override string GetShortMessage(RequirementContext context)
    {
        if (! FeatureFlags.CheckFlag("mithril", false))
        {
            // With the flag off, the base method is used, so there is no message (null).
            return base.GetShortMessage(context);
        }

        return Lang.Tran("mithril-owned-requirement", 
                         new System.Collections.Generic.Dictionary<string, string>() 
                         {
                             { "required", GetGoalProgress().ToString() },
                             { "current", GetCurrentProgress(context).ToString() },
                         },
                         "Own [required] total Mithril.");
    }
    
}
