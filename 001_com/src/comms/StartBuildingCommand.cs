/*
 * Places a new building and starts its construction. CreateAndEnqueue stores the template,
 * position, edit-mode choice and callback, then queues the command. Execute creates the entity in
 * the profile world, starts its building work, and spends cost and extraCost with an analytics
 * event for each. It then fills the buy request and can open edit mode with the new entity
 * selected. HandleResponse runs the completion callback after the base handling.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	public class StartBuildingCommand : WolfServiceCommand
	{
		BuildingTemplate template;
		TilePosition position;
		Action onComplete;

		/// <summary>
		/// True by default, so callers that pass nothing get edit mode whenever the world has an
		/// editor.
		/// </summary>
		bool shouldEnterEditModeIfPossible = true;

		public StartBuildingCommand ()
		{
		}
		
		/// <summary>
		/// Set in Execute; it stays null until Execute runs, and also stays null when the profile
		/// is null.
		/// </summary>
		public TileEntity CreatedEntity { get; private set; }
		
		public static StartBuildingCommand CreateAndEnqueue(BuildingTemplate template, TilePosition position, bool enterEditModeIfPossible = true, Action completeAction = null)
		{
			StartBuildingCommand command = new StartBuildingCommand();
			command.template = template;
			command.position = position;
			command.shouldEnterEditModeIfPossible = enterEditModeIfPossible;
			command.onComplete = completeAction;
			Session.Instance.Network.Enqueue(command);
			
			// Read right after Enqueue: it is non-null only if Execute has already run, and only
			// then can the building be finished at once.
			TileEntity entity = command.CreatedEntity;
			
			//When grinding keys start building without building speed and the finish immediately
			if(entity != null && entity.Building.CanFinishWork()) {
				FinishBuildingWorkCommand.Enqueue(entity.Building);
			}
			
			return command;
		}

        protected override void Execute ( WolfServiceReq req ) {

            UserProfile profile = Session.Instance.Profile;
            if(profile != null) {
                TileWorld world = profile.World;

                // Uses owner 0 and a fresh factory id; that id is what the request later sends as
                // buildingId.
                TileEntity entity = world.Factory.Add( template, world.Owners.GetOwner( 0 ), world.Factory.GenerateId(), position.x, position.y, 0, null, null);
                CreatedEntity = entity;
                entity.Building.StartBuilding ();

                if(template.cost!=null) {
                    profile.Resources.Spend (template.cost);

					String eventName = "ig.buy";
					var dict = new Dictionary<string, string> {
						{"ig_item", template.id},
						{"ig_item_quantity", "1"},
						{"ig_currency_type_spend", template.cost.type.ToString()},
						{"ig_currency_quantity_spend", template.cost.amount.ToString()},
						{"ig_item_group", "building"}
					};
					Analytics.TrackEvent(eventName, dict);
                }

                //DUcks for extra cost e.g. keys to add building
                if(ConfigUtils.HasCost(template.extraCost)) {
                    profile.Resources.Spend (template.extraCost);
                
					// Unlike the main cost, this event reports item quantity 0. A building with
					// both costs therefore yields one event with quantity 1 and one with quantity
					// 0.
					String eventName = "ig.buy";
					var dict = new Dictionary<string, string> {
						{"ig_item", template.id},
						{"ig_item_quantity", "0"},
						{"ig_currency_type_spend", template.extraCost.type.ToString()},
						{"ig_currency_quantity_spend", template.extraCost.amount.ToString()},
						{"ig_item_group", "building"}
					};
					Analytics.TrackEvent(eventName, dict);
                }

                req.buyBuilding = new ReqBuyBuilding();
                req.buyBuilding.buildingId = entity.Id;
                req.buyBuilding.x = position.x;
                req.buyBuilding.y = position.y;
                // startTime is the entity's work start time in Unix milliseconds, set by
                // StartBuilding above, so StartBuilding must run before this line.
                req.buyBuilding.startTime = DateUtils.DateTimeToUnixMSTimestamp(entity.Building.WorkStartTime);
                req.buyBuilding.targetTemplateId = template.id;

                WorldEditor editor = world.Editor;

                if (editor != null && shouldEnterEditModeIfPossible) {
                    editor.StartEditMode();
                    editor.Select(entity);
                }

                Session.Instance.Reminders.Invalidate();
            } else {
                Logger.WarnCh ( LogChannel.COMMS, "Executed StartUpgradeBuildingCommand but owner's profile is null." );
            }
        }

		internal override void HandleResponse (WolfServiceResp resp)
		{
			base.HandleResponse (resp);

			if (onComplete != null) {
				onComplete ();
			}
		}

    }
}
