/*
 * Passes when the context profile holds the gear the template names, with progress of 0 or 1
 * against a goal of 1. The short message names the gear and its rarity, both translated.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;


/// <summary>
/// This class defines a requirement for a specific gear type to be in the player's inventory
/// </summary>
public class TitanGearPredicate : BasePredicate
{
    public readonly TitanGearRequirement template;

    public TitanGearPredicate(TitanGearRequirement titanGearReq) : base(titanGearReq)
    {
        this.template = titanGearReq;
    }

    public override int GetGoalProgress()
    {
        return 1;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        return Evaluate(context) ? 1 : 0;
    }

    public override bool Evaluate(RequirementContext context)
    {
        bool hasGear = true;
        // With no template or no required gear, the requirement passes. Otherwise, a null anywhere
        // in the context chain fails it.
        if (template != null && template.gearRequired != null)
        {
            hasGear =
                context != null &&
                context.Profile != null &&
                context.Profile.TitanGear != null &&
                context.Profile.TitanGear.HasGear(template.gearRequired);
        }
        return hasGear;
    }
        

    public override string GetShortMessage(RequirementContext context)
    {
        // If the required gear has no rarity, no message is built and an empty string is returned.
        if (template.gearRequired != null && template.gearRequired.rarity != null)
        {
            string message = "titan-gear-requirement-gear-required";
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("gearName", Lang.Tran( template.gearRequired.name ) );
            dict.Add("gearRarity", Lang.Tran( template.gearRequired.rarity.name ) );

            // The third argument is default text that uses the same bracketed placeholders as the
            // dictionary keys.
            return Lang.Tran(message, dict, "[gearName] ([gearRarity]) required");
        }
        return string.Empty;
    }
    
}
