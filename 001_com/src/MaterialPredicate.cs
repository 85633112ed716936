/*
 * Passes only when the context's profile is a UserProfile whose inventory owns the configured
 * titan element type; any other kind of profile fails.
 */
using com.torvinex.wolf.config;


internal class MaterialPredicate : BasePredicate
{
	public readonly MaterialRequirement template;
	public MaterialPredicate(MaterialRequirement requirement) : base(requirement)
	{
		this.template = requirement;
	}
    public override bool Evaluate(RequirementContext context)
    {
        UserProfile user = context.Profile as UserProfile;
        if (user != null)
        {
            return user.Inventory.OwnsTitanElementType(template.materialElement);
        }
        else
        {
            return false;
        }
    }
}
