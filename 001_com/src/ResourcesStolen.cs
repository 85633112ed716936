/*
 * Lists what a battle moved for the viewing side in a fixed set of resource symbols: raided
 * amounts, that side's honour change, and survival-event win rewards.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class ResourcesStolen : BaseBattleLogInfo
{
    public ResourceAmountSymbol[] Symbols;

    public override void Populate(BattleResultTO resultTo, bool isAttack)
    {
        // Copied into a new list so the additions below don't change what GetRaidedResources
        // returned.
        List<Resource> resources = new List<Resource>(resultTo.GetRaidedResources(!isAttack));

        // Only the viewing side's honour change is added, and only when it is non-zero.
        if (!isAttack && resultTo.defenderHonourChange != 0)
        {
            resources.Add(ConfigUtils.CreateResource(ResourceType.Honour, resultTo.defenderHonourChange));
        }
        else if (isAttack && resultTo.attackerHonourChange != 0)
        {
            resources.Add(ConfigUtils.CreateResource(ResourceType.Honour, resultTo.attackerHonourChange));
        }

        SurvivalEvents events = Session.Instance.Profile != null ? Session.Instance.Profile.SurvivalEvents : null;
        if (events != null)
        {
            // Event rewards are added only for the side that won, and only for a battle tied to a
            // survival event.
            if (isAttack && resultTo.attackerWon && resultTo.attackerWinResourcesFromEvents != null && !string.IsNullOrEmpty(resultTo.survivalEventId))
            {
                foreach (var resource in events.ExtractWinResourcesForEvents(resultTo.attackerWinResourcesFromEvents))
                {
                    resources.Add(resource);
                }
            }
            if (!isAttack && !resultTo.attackerWon && resultTo.defenderWinResourcesFromEvents != null && !string.IsNullOrEmpty(resultTo.survivalEventId))
            {
                foreach (var resource in events.ExtractWinResourcesForEvents(resultTo.defenderWinResourcesFromEvents))
                {
                    resources.Add(resource);
                }
            }
        }

        ContentFiller.ContentActivate(Symbols, resources, (ui, resource) =>
        {
            ui.SetCost(resource, false);
        });
    }
}
