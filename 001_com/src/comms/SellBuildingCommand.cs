/*
 * Sells a placed building. CreateAndEnqueue rejects null and unsellable buildings, then queues a
 * command. Its Execute applies the sale locally first (refund, removal, analytics) and then fills
 * the sell request. HandleResponse runs the optional completion callback after the base handling.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	public class SellBuildingCommand : WolfServiceCommand
	{
		EntityBuilding building;
		BuildingTemplate buildingTemplate;

		Action onComplete;

		public SellBuildingCommand ()
		{

		}

		public static void CreateAndEnqueue(EntityBuilding building, BuildingTemplate buildingTemplate, Action completeAction = null)
		{
			if(building == null) {
				return;
			}

			if (!building.IsSellable ()) {
				Logger.Error (LogChannel.COMMS, "Trying to sell a building thats not sellable: " + building.TemplateAsBuilding.id);
				return;
			}

			SellBuildingCommand command = new SellBuildingCommand();
			command.building = building;
			command.buildingTemplate = buildingTemplate;
			command.onComplete = completeAction;
			Session.Instance.Network.Enqueue(command);
		}

		protected override void Execute (WolfServiceReq req)
		{
			// Runs before the refund and the removal, so it sees the state from before the sale.
			Session.Instance.Quests.PreStateChange ();

			UserProfile profile = Session.Instance.Profile;

			// A template with no sellValue gives no refund, and the currency fields are then left
			// out of the analytics event.
			Resource moneyRefund = buildingTemplate.sellValue;
			if(moneyRefund != null) {
				profile.Resources.Add(moneyRefund);
			}

			building.StartRemove();
			building.FinishWork();

			Dictionary<string, string> param;
			param = new Dictionary<string, string> {
				{"ig_item", building.Entity.Id.ToString()},
				{"ig_item_quantity", "1"},
				{"ig_item_group", "sell decoration"}
			};

			if(moneyRefund != null) {
				param.Add ("ig_currency_type_spend", moneyRefund.type.ToString ());
				param.Add ("ig_currency_quantity_spend", moneyRefund.amount.ToString ());	
			}


			Analytics.TrackEvent ("ig.sell", param);

			// The request carries only the building id, because the refund and removal were
			// already applied locally above.
			req.sellBuilding = new ReqSellBuilding();
			req.sellBuilding.buildingId = building.Entity.Id;

			Session.Instance.Reminders.Invalidate ();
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
