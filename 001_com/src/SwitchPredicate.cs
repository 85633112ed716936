/*
 * Passes when HasSwitch for the template's switch id returns the template's expected value. An
 * expected value of false therefore requires HasSwitch to report false.
 */
using System;
using com.torvinex.wolf.config;

public class SwitchPredicate : BasePredicate
{
    public readonly SwitchRequirement template;

    public SwitchPredicate(SwitchRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // A missing context, profile, info or template yields false, whatever the expected value.
        if (context == null || context.Profile == null || context.Profile.Info == null)
        {
            return false;
        }

        if (template == null)
        {
            return false;
        }

        return context.Profile.Info.HasSwitch(template.switchId_id) == template.value;
    }

    /// <summary>
    /// Nothing is attached when there is no session profile.
    /// </summary>
    public override void AttachUserRecheck(Action recheck)
    {
        if (Session.HasProfile)
        {
            Session.Instance.Profile.Info.SwitchesChanged += recheck;
        }
    }

    public override void DetachUserRecheck(Action recheck)
    {
        if (Session.HasProfile)
        {
            Session.Instance.Profile.Info.SwitchesChanged -= recheck;
        }
    }
}
