/*
 * Sells a piece of titan gear. CreateAndEnqueue shows a quick-load transition and keeps its lock
 * in the command. Execute removes the gear from the local profile, fills the request with the
 * template id and remaining uses, and tracks an inventory-remove event carrying the sell price.
 * The lock is released in HandleResponse once the base handler has run, or straight away in
 * Execute when comms are mocked.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class TitanGearSellCommand : WolfServiceCommand
    {
        private PlayerProfile profile;
        private TitanGearTO gear;
        /// <summary>
        /// Taken in CreateAndEnqueue and held until the response is handled, keeping the loading
        /// screen up for the whole round trip.
        /// </summary>
        private Transition.Lock transitionLock;

        public TitanGearSellCommand()
            : base()
        {
        }

        public static void CreateAndEnqueue(PlayerProfile profile, TitanGearTO gear)
        {
            TitanGearSellCommand cmd = new TitanGearSellCommand()
            {
                profile = profile,
                transitionLock = Transition.Show(TransitionType.QuickLoad),
                gear = gear,
            };

            Session.Instance.Network.Enqueue(cmd);
        }

        protected override void Execute(WolfServiceReq req)
        {
            // Template is resolved from the gear itself rather than from shared config.
            TitanGearTemplate gearTemplate = this.gear.GearTemplate();
            if (profile != null && this.gear != null && gearTemplate != null)
            {
                // Local sell is applied before the request is built, so uses left below are read
                // after it.
                profile.TitanGear.CommandDoSell(this.gear);

                req.titanGearSell = new ReqTitanGearSell
                {
                    gearId = gearTemplate.id,
                    gearUsesLeft = this.gear.usesLeft
                };
                if (DeviceSettings.MockedComms)
                {
                    // we're not expecting a response in mocked comms, so release lock instantly..
                    this.ReleaseLock();
                }

                string eventType = "ig.inventory.remove";
                Dictionary<string, string> customParams = new Dictionary<string, string>()
                {
                    {"ig_item_class", typeof(TitanGearReward).ToString()},
                    {"ig_item_group", Analytics.TITAN_GEAR_GROUP},
                    {"ig_item", gearTemplate.id},
                    {"ig_item_quantity", "1" }
                };

                // Add is used because these keys are not in the dictionary yet; they are included
                // only when the template has a sell price.
                if (gearTemplate.sellPrice != null)
                {
                    customParams.Add("ig_currency_type_spend", gearTemplate.sellPrice.type.ToString());
                    customParams.Add("ig_currency_quantity_spend", gearTemplate.sellPrice.amount.ToString());
                }

                Analytics.TrackEvent(eventType, customParams);
            }
            else
            {
                // On invalid setup there is no local change and no request payload.
                Logger.ErrorCh("resource", 82, "TitanGearSellCommand - invalid setup. (profile, gear): ", profile, this.gear);
            }
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            // Base handling runs first so the transition stays up until the response has been
            // applied.
            base.HandleResponse(resp);
            ReleaseLock();
        }

        /// <summary>
        /// Does nothing when no lock was stored.
        /// </summary>
        private void ReleaseLock()
        {
            if (this.transitionLock != null)
            {
                this.transitionLock.Release();
            }
        }
    }
}
