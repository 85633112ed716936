/*
 * Checks whether the context's entity has reached a minimum charge level, reading that level from
 * the entity's charges component. It builds the failure message from the entity's building
 * component. Evaluate and GetCurrentProgress share one count, and that count is only ever 0 or 1.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using TorviNex.Lang;
using Wolf;

public class BuildingChargeLevelPredicate : BasePredicate
{
	public readonly BuildingChargeLevelRequirement template;

	public BuildingChargeLevelPredicate(BuildingChargeLevelRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		// True only when the entity has a charges component that reports a level at or above the
		// minimum.
		return GetNumMatching(context) > 0;
	}

    public override string GetShortMessage(RequirementContext context)
    {
		if (context.Entity != null)
		{
			EntityBuilding building = context.Entity.FindComponent<EntityBuilding>();
			if (building!=null && building.TemplateAsBuilding!=null)
			{
				string buildingName = Lang.Tran(building.TemplateAsBuilding.name);
				// The charge text key ends in the required level, so a minimum of 3 looks up
				// "requires-charge-level-fail-text-3".
				return Lang.Tran("requires-charge-level-of-building", new Dictionary<string,string>
				{
					{"BuildingName", buildingName},
					{"ChargeDescription", Lang.Tran("requires-charge-level-fail-text-" + template.minChargeLevelRequired)},
				}, "Requires [BuildingName] to be [ChargeDescription]");
			}
		}
		// Returns null when there is no entity, no building component or no building template.
		return null;
	}
	
	/// <summary>
	/// Returns 1 for a match, and 0 when there is no entity, no charges component or no current
	/// level.
	/// </summary>
	private int GetNumMatching(RequirementContext context)
	{
		if ( context.Entity==null )
			return 0;
		var check = context.Entity.FindComponent<EntityBuildingCharges>();
		if ( check!=null )
		{
			int? charges = check.GetCurrentChargeLevel();
			if ( charges.HasValue )
				return MatchesChargeRequirement(charges.Value) ? 1 : 0;
		}
		return 0;
	}
	
	
	private bool MatchesChargeRequirement(int charges)
	{
		return charges>=template.minChargeLevelRequired;
	}
	
	public override int GetGoalProgress ()
	{
		return template.minChargeLevelRequired;
	}
	
	public override int GetCurrentProgress (RequirementContext context)
	{
		return GetNumMatching(context);
	}

}
