/*
 * Passes when the session profile's owned level on the template troop's upgrade path reaches that
 * troop's level. The recheck callback is attached to the troop unlock event.
 */
using System;
using com.torvinex.wolf.config;

public class TroopPredicate : BasePredicate
{
    public readonly TroopRequirement template;

    public TroopPredicate(TroopRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // The context is not used, and a template without a troop always fails.
        if (template.troop == null)
        {
            return false;
        }

        var profile = Session.Instance.Profile;

        return profile.Troops.GetOwnedTroopLevel(template.troop.upgradePath) >= template.troop.level;
    }

    public override void AttachUserRecheck(Action recheck)
    {
        Session.Instance.Profile.Troops.TroopUnlocked += recheck;
    }

    public override void DetachUserRecheck(Action recheck)
    {
        Session.Instance.Profile.Troops.TroopUnlocked -= recheck;
    }
}
