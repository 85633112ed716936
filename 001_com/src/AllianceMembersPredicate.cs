/*
 * Checks the alliance's member count against an optional range, reporting the count as progress
 * and the range minimum as the goal.
 */
using System;
using com.torvinex.wolf.model;

public class AllianceMembersPredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.AllianceMembersRequirement template;
	public AllianceMembersPredicate(com.torvinex.wolf.config.AllianceMembersRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}
	
	public override bool Evaluate (RequirementContext context)
	{
		Alliance alliance = context.Profile.Alliance;
		if (alliance == null)
		{
			// A missing alliance always fails here, even when the range allows zero members,
			// although GetCurrentProgress reports 0 in that case.
			return false;
		}

		com.torvinex.wolf.config.IntRange range = this.template.membersRange;
		// A null range passes any alliance, and a max below min means no upper bound, so min 5
		// with max 0 accepts five or more members.
		return range == null || (alliance.Members.Count >= range.min && (range.max < range.min || alliance.Members.Count <= range.max));
	}

	public override string GetShortMessage (RequirementContext context)
	{
		// A null membersRange reports a minimum of 0, as GetGoalProgress does.
		return Lang.Tran("alliance-members-required", "min", StringUtils.AddCommasToNumber(this.GetGoalProgress()), "You need [min] alliance members.");
	}

	public override int GetGoalProgress ()
	{
		return this.template.membersRange != null ? this.template.membersRange.min : 0;
	}
	
	public override int GetCurrentProgress(RequirementContext context)
	{
		Alliance alliance = context.Profile.Alliance;
		return alliance != null ? alliance.Members.Count : 0;
	}
}
