/*
 * Decides whether enough builders are idle for a job and, when they are not, shows a dialog built
 * around the world's earliest-finishing work. If building work is in progress, the dialog offers
 * to skip it for a premium cost. Accepting runs the resource requirement for that cost and then
 * starts the pay-to-skip command. With no work in progress, the dialog only reports how many
 * builders the player has. Each call also sends an insufficient-resource analytics event tagged
 * with the same tracking id the skip uses.
 */
using System;
using com.torvinex.wolf.config;
using System.Collections.Generic;
using TorviNex.Lang;
using Wolf;

using com.torvinex.wolf.model;
using comms;

internal class FreeBuilderPredicate : BasePredicate
{
	public readonly FreeBuilderRequirement template;
	
	public FreeBuilderPredicate (FreeBuilderRequirement requirement) : base(requirement)
	{
		template = requirement;
	}
	
	public override bool Evaluate(RequirementContext context)
	{
		EntityOwner entities = context.Profile.EntitiesOwner;
		int numInUse = entities.NumBuildersInUse;
		int numTotal = entities.NumBuilders;
		
		// For example, 2 in use, 1 needed and 3 in total gives 3 <= 3, so it passes; with 3 in use
		// it fails.
		return (numInUse + template.numberOfBuilders) <= numTotal;
	}
	
	public override string GetShortMessage(RequirementContext context)
	{
		return Lang.Tran("no-free-builders", "No available builders");
	}

	public override void Act(RequirementContext context, Action<RequirementActionResult> callback)
	{
		var req = new RequirementDialogData();
		req.Title = GetShortMessage(context);
		
		WorldEntities worldEntities = context.Profile.World.Entities;
		string clide = Session.Instance.Profile.Clide;
		string separator = "-";
		var utc = System.DateTime.UtcNow;
		// The tracking id joins the session profile's id with the current UTC file time, and is
		// shared by the skip command and the analytics event.
		string transactionTrackingId = clide + separator + utc.ToFileTimeUtc();
		
		// Find the entity that is building/upgrading that will finish closest to the present time
		TileEntity earliestFinishing = null;
		for (int i = 0, iEnd = worldEntities.Entities.Count; i < iEnd; i++)
		{
			TileEntity entity = worldEntities.Entities[i];
			if (entity.Building != null && entity.Building.WorkInProgress)
			{
				// Only a strictly earlier finish time replaces the current pick, so the first of
				// several equal entries is kept.
				if(earliestFinishing == null || entity.Building.WorkFinishTime < earliestFinishing.Building.WorkFinishTime)
				{
					earliestFinishing = entity;
				}
			}
		}
		
		// If we have a tile entity (additional check), display the require 
		if (earliestFinishing != null)
		{
			// Make changes to description based on if the building is building, upgrading, or removing
			if (earliestFinishing.Building.BeingUpgraded)
			{
				req.Desc = Lang.Tran("finish-building-upgrade", new Dictionary<string, string>(){
					{"BuildingName", Lang.Tran(earliestFinishing.Template.name)}}, "Finish upgrading [BuildingName]?");
			}
			else if (earliestFinishing.Building.BeingRemoved)
			{
				req.Desc = Lang.Tran("finish-building-removal", new Dictionary<string, string>(){
					{"BuildingName", Lang.Tran(earliestFinishing.Template.name)}}, "Finish removing [BuildingName]?");
			}
			else
			{
				req.Desc = Lang.Tran("finish-building-building", new Dictionary<string, string>(){
					{"BuildingName", Lang.Tran(earliestFinishing.Template.name)}}, "Finish building [BuildingName]?");
			}
			
			req.CTA = Lang.Tran("button-skip", "Skip");
			// The callback reads req.ResourceCost when it runs, which is after the cost is
			// assigned below.
			req.Callback = (bool actioned) => {
				if (actioned)
				{
					Logger.InfoCh("UI", "Cost = " + JsonFx.Json.JsonWriter.Serialize(req.ResourceCost));
					Requirements.Act(req.ResourceCost, (RequirementActionResult result) =>
					{
						// The caller's callback receives the requirement result either way; the
						// skip command starts only on success.
						if (result.Success)
						{
							PayToSkipBuildingWorkCommand.StartSequence(earliestFinishing.Building, transactionTrackingId);
						}
						else
						{
							Logger.InfoCh("UI", "Failed requirements for " + JsonFx.Json.JsonWriter.Serialize(req.ResourceCost));
						}
						callback(result);
					});
				}
				else
				{
					callback(new RequirementActionResult { Cancelled = true, Success = false } );
				}
			};
			
			req.ResourceCost = ConfigUtils.CreateResource(ResourceType.Premium, earliestFinishing.Building.GetSkipWorkCost());
		}
		// Otherwise, display that the player has no builders
		else
		{
			int numBuilders = context.Profile.EntitiesOwner.NumBuilders;
			var failPredicateKeys = new Dictionary<string, string>()
			{
				{"NumBuilders", numBuilders.ToString()}
			};
			// Zero, one and two builders have their own strings; larger counts use the NumBuilders
			// placeholder.
			switch(numBuilders)
			{
				case 0:
					req.Desc = Lang.Tran("you-have-no-builders", failPredicateKeys, "You have no builders!");
					break;
				case 1:
					req.Desc = Lang.Tran("you-only-have-1-builder", failPredicateKeys, "You only have one builder!");
					break;
				case 2:
					req.Desc = Lang.Tran("you-only-have-2-builders", failPredicateKeys, "You only have two builders!");
					break;
				default:
					req.Desc = Lang.Tran("you-only-have-n-builders", failPredicateKeys, "You only have [NumBuilders] builders!");
					break;
			}
			req.CTA = Lang.Tran("button-ok");
			req.Callback = (bool actioned) => {
				callback(new RequirementActionResult { Cancelled = !actioned } );
			};
		}

			
		// Analytics
		string targetRef = ConfigUtils.GetId(context.Target);
		string targetGroup = Analytics.GetIGGroup(context.Target);
		Analytics.TrackEvent("ig.insufficient", new Dictionary<string, string>()
		{
			{"ig_item", targetRef},
			{"ig_currency_quantity_spend", "1"},
			{"ig_currency_type_spend", "Builder"},
			{"ig_item_group", targetGroup},
			{"transaction_id", transactionTrackingId}
		});
			
		// And display the Dialog
		RequirementDialog.Show(req);
	}

}
