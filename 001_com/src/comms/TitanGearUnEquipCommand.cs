/*
 * Removes a piece of titan gear from a titan's slot. CreateAndEnqueue stores the profile, gear,
 * titan id and slot index and queues the command. Execute checks them, applies the unequip to the
 * local profile first, then fills the request with titan id, template id and slot and tracks an
 * analytics event. With invalid input it changes nothing, sets no request payload and logs an
 * error.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class TitanGearUnEquipCommand : WolfServiceCommand
    {
        private PlayerProfile profile;
        private TitanGearTO gear;
        private string titanId;
        private int slotIndex;

        public TitanGearUnEquipCommand()
            : base()
        {
        }

        public static void CreateAndEnqueue(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex)
        {
            TitanGearUnEquipCommand cmd = new TitanGearUnEquipCommand()
            {
                profile = profile,
                gear = gear,
                titanId = titanId,
                slotIndex = slotIndex
            };

            Session.Instance.Network.Enqueue(cmd);
        }

        protected override void Execute(WolfServiceReq req)
        {
            // Template is resolved from the gear itself rather than from shared config.
            TitanGearTemplate gearTemplate = this.gear.GearTemplate();
            // slotIndex must be at least 0 and titanId non-empty; no upper bound on the slot is
            // checked here.
            if (profile != null && this.gear != null && gearTemplate != null && !string.IsNullOrEmpty(titanId) && slotIndex >= 0)
            {
                // the client must be in sync with the server, otherwise next sync will break all!
                profile.TitanGear.CommandDoUnEquip(this.gear, this.titanId, this.slotIndex);

                // Unlike equip, the request carries no remaining uses.
                req.titanGearUnEquip = new ReqTitanGearUnEquip
                {
                    titanId = this.titanId,
                    gearId = gearTemplate.id,
                    slotIndex = this.slotIndex
                };

                string eventType = "ig.removegear";
                Dictionary<string, string> customParams = new Dictionary<string, string>()
                {
                    {"ig_item", gearTemplate.id},
                    {"ig_item_group", "gear_slot" + slotIndex},
                    {"pv_titan", titanId}
                };

                // Currency fields are added only when the template defines an unequip cost.
                if (gearTemplate.costToUnEquip != null)
                {
                    customParams["ig_currency_type_spend"] = gearTemplate.costToUnEquip.type.ToString();
                    customParams["ig_currency_quantity_spend"] = gearTemplate.costToUnEquip.amount.ToString();
                }

                Analytics.TrackEvent(eventType, customParams);
            }
            else
            {
                Logger.ErrorCh("resource", 82, "TitanGearUnEquipCommand - invalid setup. (profile, gear, titanId, slotIndex): ", profile, this.gear, this.titanId, this.slotIndex);
            }
        }
    }
}
