/*
 * Sells an inventory item for the price returned by InventoryDialogNew.GetSellCost.
 * CreateAndEnqueue drops null items and items with no price, shows a quick-load transition and
 * queues the command. Execute credits the price, sends analytics, fills the request and removes
 * the item from the inventory. HandleResponse releases the transition lock and then calls the
 * completion callback.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms
{
	public class SellInventoryItemCommand : WolfServiceCommand
	{
		BaseReward baseReward;
		Resource sellValue;

		Action onComplete;

		/// <summary>
		/// Taken in CreateAndEnqueue and released in HandleResponse, so the loading overlay covers
		/// the whole round trip.
		/// </summary>
		Transition.Lock transitionLock;
		public SellInventoryItemCommand ()
		{

		}

		public static void CreateAndEnqueue(BaseReward baseReward, Action completeAction = null)
		{
			if (baseReward == null) {
				return;
			}

			Resource sellValue = InventoryDialogNew.GetSellCost (baseReward);
			if (sellValue == null) {
				return;
			}

			SellInventoryItemCommand command = new SellInventoryItemCommand();
			command.baseReward = baseReward;
			command.sellValue = sellValue;
			command.transitionLock = Transition.Show (TransitionType.QuickLoad);
			command.onComplete = completeAction;
			Session.Instance.Network.Enqueue(command);
		}

		protected override void Execute (WolfServiceReq req)
		{
			UserProfile profile = Session.Instance.Profile;
			
			// For commands built by CreateAndEnqueue, sellValue is non-null here, since that
			// method returns early when the price is null.
			profile.Resources.Add(sellValue);

			Dictionary<string, string> param;
			param = new Dictionary<string, string> {
				{"ig_item_class", baseReward.GetType().Name},
				{"ig_item_quantity", "1"},
				{"ig_item_group", "sell decoration"}
			};

			if(sellValue != null) {
				param.Add ("ig_currency_type_spend", sellValue.type.ToString ());
				param.Add ("ig_currency_quantity_spend", sellValue.amount.ToString ());	
			}
			
			Analytics.TrackEvent ("ig.sell", param);

			req.sellInventoryItem = new ReqSellInventoryItem();
			req.sellInventoryItem.item = baseReward;
			profile.Inventory.Remove(baseReward);

			Session.Instance.Reminders.Invalidate ();
		}

		internal override void HandleResponse (WolfServiceResp resp)
		{
			base.HandleResponse (resp);

			if(transitionLock != null) {
				transitionLock.Release ();
			}

			if (onComplete != null) {
				onComplete ();
			}
		}

	}
}
