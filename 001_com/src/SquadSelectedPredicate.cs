using com.torvinex.wolf.config;
using System.Collections.Generic;
using System.Linq;

internal class SquadSelectedPredicate : BasePredicate
{
    public readonly SquadSelectedRequirement template;

    public SquadSelectedPredicate(SquadSelectedRequirement template) : base(template)
    {
        this.template = template;
    }

    /// <summary>
    /// Null-valued template ranges and counts are skipped rather than failing. With no count range,
    /// any surviving squad passes; an empty or null list fails.
    /// </summary>
    public override bool Evaluate(RequirementContext context)
    {
        List<Squad> squads = context.Profile.Troops.GetLatestSquads();

        // If a squad is not filled, we should not be able to select it
        if (template.requireAllSquadsFilled)
        {
            if (squads == null || squads.Any(s => s == null || s.PortalTroop == null))
            {
                return false;
            }
        }

        // only select squads on the correct path
        if (squads != null && template.troopType != null)
        {
            // The filters run in order: path first, then size. Later checks only see squads that
            // passed the earlier ones.
            squads = squads.FindAll(s => s != null && s.PortalTroop != null && s.PortalTroop.upgradePath == template.troopType);
        }

        // only select squads of the correct size
        if (squads != null && template.squadSize != null)
        {
            squads = squads.FindAll(s => s.GetNumTroops() >= template.squadSize.min && s.GetNumTroops() <= template.squadSize.max);
        }

        // Both ends of the range are inclusive. For example, with min 2 and max 3, either two or
        // three matching squads pass.
        if (squads != null && template.numberOfSquads != null)
        {
            return squads.Count >= template.numberOfSquads.min && squads.Count <= template.numberOfSquads.max;
        }


        return squads != null && squads.Count > 0;
    }
}
