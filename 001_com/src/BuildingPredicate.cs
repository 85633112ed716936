/*
 * Counts buildings that match a selector, either on the canvas being shown or in the profile's
 * world, and decides whether that count satisfies a quantity range. Placed entities are tested
 * with their own Matches method. Items in the world editor's inventory are tested by the local
 * Matches against building config and server time. Evaluate and GetCurrentProgress both use this
 * count, and the message names the upgrade path, the minimum level and the minimum quantity.
 */
using System;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using comms;
using TorviNex.Lang;
using Wolf;
using System.Linq;

public class BuildingPredicate : BasePredicate
{
	public readonly BuildingRequirement template;
	
	public BuildingPredicate (BuildingRequirement requirement) : base(requirement)
	{
		template = requirement;
	}

	public override bool Evaluate(RequirementContext context)
	{
		int quantity = GetNumMatching(context);
		// With no quantity range, a single match passes; otherwise the count must fall inside
		// min..max with both ends included, so a range of 2..4 rejects 1 and 5.
		if (template.quantityRequired == null)
			return quantity>0;
		else
			return quantity>=template.quantityRequired.min && quantity<=template.quantityRequired.max;
	}
	
	
	private int GetNumMatching(RequirementContext context)
	{
		TileWorld matchWorld;
		// onCanvas picks the current canvas; otherwise the profile's own world is used, and a
		// missing profile yields 0.
		if ( template.onCanvas )
			matchWorld = context.CurrentCanvas;
		else
		{
			if ( context.Profile==null )
				return 0;
			matchWorld = context.Profile.World;
		}
		if ( matchWorld==null )
		{
			Logger.WarnCh("actions", "matchWorld is null! ", context);
			return 0;
		}
		
		var entities = matchWorld.Entities.Entities;
		int count = entities.Count(e => {
				if (e == null)
				{
					return false;
				}
				return e.Matches(template.selector); 
			});
		// Editor inventory items are added to the total, so buildings that are not placed in the
		// layout still count.
		if (matchWorld.Editor != null)
		{
			count += matchWorld.Editor.InventoryItems.Count(e => Matches(e, template.selector));
		}
		return count;
	}

	private bool Matches(LayoutEntity entity, BuildingSelector selector)
	{
		BuildingTemplate entityTemplate = Config.Shared.GetBuildingById(entity.entityId);
		BuildingTemplate upgradeTemplate = string.IsNullOrEmpty(entity.building.upgradeTargetId) ? null : Config.Shared.GetBuildingById(entity.building.upgradeTargetId);
		// A building whose upgrade target is its own template counts as level 0; otherwise the
		// template's level is used.
		int level = (entityTemplate == upgradeTemplate) ? 0 : entityTemplate.level;
		if (selector == null)
			return true;
		// Each of these == chains compares the selector's wish with the actual state, so True
		// needs an upgrade target and False needs none. "Ready" means the upgrade time has passed:
		// an upgrade started at 10,000 ms with 30 upgrade seconds is ready from 40,000 ms. When
		// the selector's mithril level is above 0, the building's mithril level must be at least
		// that high.
		if ((selector.upgradePath == null || selector.upgradePath_id == entityTemplate.upgradePath_id) &&
	       	(selector.underConstruction == BooleanOrDontCare.DontCare || selector.underConstruction == BooleanOrDontCare.True == (upgradeTemplate != null)) &&
			(selector.readyToFinish == BooleanOrDontCare.DontCare || selector.readyToFinish == BooleanOrDontCare.True == (upgradeTemplate != null && BasicServerTime.Instance.GetCurrentTimeLongMs() >= entity.building.upgradeStartTime + upgradeTemplate.upgradeSecs * 1000)) &&
			(selector.levelRange == null || (level >= selector.levelRange.min && level <= selector.levelRange.max)) &&
			(string.IsNullOrEmpty(selector.tag) || Array.IndexOf(entityTemplate.tags, selector.tag) >= 0) &&
			(selector.mithrilLevel <= 0 || !(entity.building.mithrilUpgradeLevel < selector.mithrilLevel))
		)
			return true;
		return false;
	}

	public override int GetGoalProgress ()
	{
		// With no range the goal is 1, which matches the "any match passes" rule in Evaluate.
		return template.quantityRequired != null ? template.quantityRequired.min : 1;
	}
	
	public override int GetCurrentProgress (RequirementContext context)
	{
		return GetNumMatching(context);
	}

    public override string GetShortMessage(RequirementContext context)
    {
		if (template.selector != null && template.selector.upgradePath != null)
		{
			string buildingNameFull = Lang.Tran(template.selector.upgradePath.name);
			// The level is named only when the minimum is above 1, and the quantity only when more
			// than one is required.
			if (template.selector.levelRange != null && template.selector.levelRange.min > 1)
			{
				buildingNameFull = Lang.Tran("building-name-level", new Dictionary<string,string>
				{
					{"BuildingName", buildingNameFull},
					{"LevelNumber", template.selector.levelRange.min.ToString()},
				}, "[BuildingName] Level [LevelNumber]");
			}
			if (template.quantityRequired != null && template.quantityRequired.min > 1)
			{
				return Lang.Tran("requires-n-of-building", new Dictionary<string,string>
				{
					{"BuildingName", buildingNameFull},
					{"NumberRequired", template.quantityRequired.min.ToString()},
				}, "Requires [BuildingName] x[NumberRequired]");
				
			}
			else
			{
				return Lang.Tran("requires-building", new Dictionary<string,string>
				{
					{"BuildingName", buildingNameFull},
				}, "Requires [BuildingName]");
			}
		}
		return null;
    }


}
