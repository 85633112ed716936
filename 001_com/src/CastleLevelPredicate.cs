/*
 * Checks that the owner of the profile's world has a minimum castle level. When it fails, it shows
 * a requirement dialog that can point the player at their castle. A minimum of -1 is a fixed
 * refusal with a "limit reached" message, and its dialog has no "Show Me" action. Get builds a
 * requirement for a given level through the shared factory.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using TorviNex.Lang;
using Wolf;
using System;

public class CastleLevelPredicate : BasePredicate
{
	public readonly CastleLevelRequirement template;

	public CastleLevelPredicate (CastleLevelRequirement castleLevelRequirement) : base(castleLevelRequirement)
	{
		template = castleLevelRequirement;
	}
	
	public static CastleLevelPredicate Get(int castleLevel)
	{
		// The id is built from the level, so 5 gives "_castle-level-5"; the as cast yields null if
		// the factory returns another predicate type.
		var requirement = new CastleLevelRequirement(Config.GameHandle.Root){ id = "_castle-level-" + castleLevel, minCastleLevel = castleLevel};
		BasePredicate rawRequirement = BasePredicate.Create(requirement);
		return rawRequirement as CastleLevelPredicate;
	}
	
	public override int GetGoalProgress ()
	{
		return template.minCastleLevel;
	}
	
	public override int GetCurrentProgress (RequirementContext context)
	{
		return context.Profile.CastleLevel;
	}

	public override bool Evaluate(RequirementContext context)
	{
		bool evaluation = true;
		// A minimum above 0 needs the whole chain up to the world's defensive owner to be present.
		// A minimum of -1 always fails, and 0 or any other negative always passes.
		if(template.minCastleLevel > 0)
		{
			evaluation = (context != null && 
					context.Profile != null && 
					context.Profile.World != null && 
					context.Profile.World.DefensiveOwner != null && 
					context.Profile.World.DefensiveOwner.CastleLevel >= template.minCastleLevel);
		}
		else if(template.minCastleLevel == -1)
		{
			evaluation = false;
		}

		return evaluation;
	}
	
	public override string GetShortMessage(RequirementContext context)
	{
		if (template.minCastleLevel == -1)
		{
			return Lang.Tran("reached-your-limit", "You have reached your limit");
		}
		return Lang.Tran("level-n-castle-required", new Dictionary<string,string>
		{
			{"Level", template.minCastleLevel.ToString()},
		}, "Level [Level] castle required");
	}

	public override void Act(RequirementContext context, Action<RequirementActionResult> callback)
	{
		var req = new RequirementDialogData();
		req.Title = GetShortMessage(context);
		// Above level 1 the text speaks of upgrading the target, a negative minimum says no more
		// can be had, and otherwise it speaks of building one. With no target only the level is
		// named.
		if (context.Target != null)
		{
			if (context.Target.level > 1)
			{
				req.Desc = Lang.Tran("you-need-to-upgrade-your-castle-to-level-n-to-upgrade", new Dictionary<string,string>
				{
					{"Level", template.minCastleLevel.ToString()},
					{"BuildingName", Lang.Tran(context.Target.name)},
				}, "You need to upgrade your castle to level [Level] to upgrade this building.");
			}
			else if (template.minCastleLevel < 0)
			{
				req.Desc = Lang.Tran("castle-unable-to-support", new Dictionary<string, string>
				{
					{"BuildingName", Lang.Tran(context.Target.name)}
				}, "You cannot have any more [BuildingName]");
			}
			else
			{
				req.Desc = Lang.Tran("you-need-to-upgrade-your-castle-to-level-n-to-build", new Dictionary<string,string>
				{
					{"Level", template.minCastleLevel.ToString()},
					{"BuildingName", Lang.Tran(context.Target.name)},
				}, "You need to upgrade your castle to level [Level] to build a [BuildingName].");
			}
		}
		else
		{
			req.Desc = Lang.Tran("you-need-to-upgrade-your-castle-to-level-n", new Dictionary<string,string>
			{
				{"Level", template.minCastleLevel.ToString()},
			}, "You need to upgrade your castle to level [Level].");
		}
		
		// For -1, only the title and description are filled before the dialog opens.
		if (template.minCastleLevel != -1)
		{
			if ( RequirementDialog.CanPointToWorldEntity() )
				req.CTA = Lang.Tran("showme", "Show Me");

			TileEntity getCastle = context.Profile.EntitiesOwner.Castle;
			if (getCastle != null)
			{
				// The castle's upgrade path is used to find the template at the required level;
				// when one is found, the dialog switches to the image layout.
				UpgradePath upgradePath = getCastle.Template.upgradePath;
				req.buildingTemplate = EntityConfigUtils.FindBuildingByPathAndLevel(upgradePath, template.minCastleLevel, false);

				if (req.buildingTemplate != null)
				{
					req.Dialog = Config.Shared.uiConfig.imageResourceRequirementDialog;
				}
			}

			// Accepting points at the castle if one exists; the result reports Cancelled whenever
			// the player did not accept.
			req.Callback = (bool actioned) =>
			{
				if (actioned && getCastle != null)
				{
					RequirementDialog.PointToWorldEntity(getCastle);
				}
				callback(new RequirementActionResult { Cancelled = !actioned } );
			};
		}
		RequirementDialog.Show(req);
	}
}
