/*
 * Checks that the player's alliance has reached a minimum total level, comparing
 * GetCurrentProgress with GetGoalProgress, and builds a localised message that shows the required
 * level.
 */
using System.Collections.Generic;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using Fabric.Core.Unity;

public class AllianceLevelPredicate : BasePredicate
{
	public readonly AllianceLevelRequirement template;
	public AllianceLevelPredicate(AllianceLevelRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}
	
	public override bool Evaluate (RequirementContext context)
	{
		return GetCurrentProgress(context) >= this.GetGoalProgress();
	}

	public override string GetShortMessage (RequirementContext context)
	{
		string tag = "alliance-level-required";
		var substitution = new Dictionary<string, string> 
			{ 
				{ "RequiredAllianceLevel", this.template.minAllianceLevel.ToString() }
			};
		return Lang.Tran(tag, substitution, "You need alliance level [RequiredAllianceLevel]");
	}

	public override int GetGoalProgress ()
	{
		return this.template.minAllianceLevel;
	}
	
	public override int GetCurrentProgress(RequirementContext context)
	{
		Alliance alliance = context.Profile.Alliance;
		// Without an alliance, progress is 0, so any minimum above 0 fails and a minimum of 0 or
		// less passes even with no alliance.
		if (alliance == null)
		{
			return 0;
		}
		
		return alliance.Info.TotalLevel;
	}
}
