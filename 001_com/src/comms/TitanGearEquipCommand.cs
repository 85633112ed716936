/*
 * Equips a piece of titan gear into a titan's slot. CreateAndEnqueue stores the profile, gear,
 * titan id and slot index and queues the command. Execute validates them, applies the equip to the
 * local profile first, then fills the request with the template id, slot and remaining uses and
 * tracks an analytics event. With invalid input it changes nothing, sets no request payload and
 * only logs an error.
 */
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

namespace comms
{
    public class TitanGearEquipCommand : WolfServiceCommand
    {
        private PlayerProfile profile;
        private TitanGearTO gear;
        private string titanId;
        private int slotIndex;

        public TitanGearEquipCommand()
            : base()
        {
        }

        public static void CreateAndEnqueue(PlayerProfile profile, TitanGearTO gear, string titanId, int slotIndex)
        {
            TitanGearEquipCommand cmd = new TitanGearEquipCommand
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
            // Template comes from shared config via the gear's titanGearId; a null gear yields a
            // null template, so the check below fails instead of throwing.
            TitanGearTemplate gearTemplate = this.gear != null ? Config.Shared.GetTitanGearById(this.gear.titanGearId) : null;
            // Only a lower bound is checked for slotIndex (at least 0); an empty titan id or
            // missing template also rejects the call.
            if (profile != null && this.gear != null && gearTemplate != null && !string.IsNullOrEmpty(titanId) && slotIndex >= 0)
            {
                // the client must be in sync with the server, otherwise next sync will break all!
                profile.TitanGear.CommandDoEquip(this.gear, this.titanId, this.slotIndex);

                req.titanGearEquip = new ReqTitanGearEquip
                {
                    titanId = this.titanId,
                    gearId = gearTemplate.id,
                    slotIndex = this.slotIndex,
                    gearUsesLeft = this.gear.usesLeft
                };

                string eventType = "ig.addgear";
                Dictionary<string, string> customParams = new Dictionary<string, string>()
                {
                    {"ig_item", gearTemplate.id},
                    {"ig_item_group", "gear_slot" + slotIndex},
                    {"pv_titan", titanId}
                };

                // Currency fields are added only when the template defines an equip cost.
                if (gearTemplate.costToEquip != null)
                {
                    customParams["ig_currency_type_spend"] = gearTemplate.costToEquip.type.ToString();
                    customParams["ig_currency_quantity_spend"] = gearTemplate.costToEquip.amount.ToString();
                }

                Analytics.TrackEvent(eventType, customParams);
            }
            else
            {
                Logger.ErrorCh("resource", 82, "TitanGearEquipCommand - invalid setup. (profile, gear, titanId, slotIndex): ", profile, this.gear, this.titanId, this.slotIndex);
            }
        }
    }
}
