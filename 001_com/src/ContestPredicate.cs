/*
 * Passes when the user profile's contest of the configured type is in one of the listed stages.
 * With no stages listed, it passes when the contest is waiting, active or in its post stage. Any
 * other profile type, or a missing contest, fails.
 */
using com.torvinex.wolf.config;
using TorviNex.Lang;
using Wolf;
using System;

public class ContestPredicate : BasePredicate
{
	public readonly ContestRequirement template;

	public ContestPredicate(ContestRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		var userProfile = context.Profile as UserProfile;
		if (userProfile != null)
		{
			ContestStageBase contestStage = userProfile.Contests.Get(template.contestType);
			if (contestStage != null)
			{
				if (template.requiredStages.Length > 0)
				{
					var stageTemplate = contestStage.StageTemplate;
					if (stageTemplate != null)
						return Array.IndexOf(template.requiredStages, stageTemplate.type) != -1;
				}
				else
				{
					return contestStage.IsWaitingActiveOrPost();
				}
			}
		}
		return false;
	}
}
