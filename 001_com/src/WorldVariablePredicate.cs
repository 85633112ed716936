/*
 * Passes when the primary world's trigger variable for the template key lies within the template's
 * float range, ends included; for example, a range of 1 to 3 accepts both 1 and 3.
 */
using com.torvinex.wolf.config;

public class WorldVariablePredicate : BasePredicate
{
    public readonly WorldVariableRequirement template;

    public WorldVariablePredicate(WorldVariableRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        TileWorld world = TileWorld.Primary;
        FloatRange range = template.range;
        // Having no primary world or no range makes the requirement fail.
        if (world == null || range == null)
        {
            return false;
        }

        float value = world.Triggers.GetVariable(template.key);
        return (value >= range.min && value <= range.max);
    }
}
