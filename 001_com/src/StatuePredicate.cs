/*
 * Counts the session profile's statues, either all of them or only those on the template's upgrade
 * path at or above its level, and passes when the count reaches the required amount. It ignores
 * the passed context. It can attach a recheck callback to the statue change event.
 */
using System;
using com.torvinex.wolf.config;
using UnityEngine;

public class StatuePredicate : BasePredicate
{
    public readonly StatueRequirement template;

    public StatuePredicate(StatueRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // Reads the session profile, not context.Profile.
        UserProfile profile = Session.Instance.Profile;
        var playerStatues = profile.profileExtraTo.statueLevels;

        int count = 0;
        if (playerStatues != null && playerStatues.levels != null)
        {
            var allPlayerStatues = playerStatues.levels;

            if (template.statue == null)
            {
                count = allPlayerStatues.Length;
            }
            else
            {
                var templateUpgradePathId = template.statue.upgradePath.id;
                var templateLevel = template.statue.level;

                // Each owned entry is resolved through the shared config by statue id, and higher
                // levels on the same path also count. Example: path level 3 required, owned levels
                // 2, 3 and 5 on that path give a count of 2.
                var foundStatues = Array.FindAll(allPlayerStatues, x =>
                {
                    var statue = Config.Shared.GetStatueById(x.statueId);
                    return statue.upgradePath.id == templateUpgradePathId &&
                           statue.level >= templateLevel;
                });

                count = foundStatues.Length;
            }
        }


        return count >= template.amount;
    }

    /// <summary>
    /// Attach and Detach must be given the same delegate instance for the unsubscribe to take
    /// effect.
    /// </summary>
    public override void AttachUserRecheck(Action recheck)
    {
        Session.Instance.Profile.Statues.OnPlayerStatuesChanged += recheck;
    }

    public override void DetachUserRecheck(Action recheck)
    {
        Session.Instance.Profile.Statues.OnPlayerStatuesChanged -= recheck;
    }

}
