/*
 * Checks three profile facts (a valid name, a flag being set, alliance membership), each against a
 * True, False or don't-care setting; all three must hold.
 */
using com.torvinex.wolf.config;


public class ProfilePredicate : BasePredicate
{
	public readonly ProfileRequirement template;

	public ProfilePredicate(ProfileRequirement requirement)
	: base(requirement)
	{
		this.template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		PlayerProfile profile = context.Profile;

		return
			IsSuccess(template.hasName, PlayerInfo.IsNameValid(profile.Name)) &&
			IsSuccess(template.hasFlag, profile.Info.Flag != null) &&
			IsSuccess(template.hasAlliance, profile.AllianceMembership != null);
	}

	private bool IsSuccess(BooleanOrDontCare v, bool client)
	{
		// True demands that the fact holds, False demands that it does not, and any other value
		// accepts either.
		bool required = true;

		if (v == BooleanOrDontCare.True) {
			return client == required;
		}

		if (v == BooleanOrDontCare.False) {
			return client != required;
		}

		return true;
	}

}
