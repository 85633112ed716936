/*
 * Passes when the player's alliance membership role matches the required role, comparing both
 * through AllianceUtils.GetRoleId rather than directly.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class AllianceRolePredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.AllianceRoleRequirement template;
	public AllianceRolePredicate(com.torvinex.wolf.config.AllianceRoleRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}
	
	public override bool Evaluate (RequirementContext context)
	{
		// No membership means the check fails.
		AllianceMember alliMemb = context.Profile.AllianceMembership;

		return alliMemb != null && AllianceUtils.GetRoleId(this.template.role) == AllianceUtils.GetRoleId(alliMemb.Role);
	}
	
	public override string GetShortMessage (RequirementContext context)
	{
		// The localised role name uses the session profile's IsFemale flag, not the profile in the
		// context.
		return Lang.Tran("alliance-role-required", "roleName", AllianceUtils.GetLocalisedRoleSingular(this.template.role, Session.Instance.Profile.IsFemale), "You need to be a [roleName].");
	}
}
