/*
 * Tells the server that an inventory item has expired and removes it from the local inventory
 * while building the request.
 */
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;

namespace comms
{
    public class ExpireInventoryItemCommand : WolfServiceCommand
    {
        UserProfile profile;
        InventoryItemTO item;

        public static void CreateAndEnqueue(UserProfile profile, InventoryItemTO item)
        {
            ExpireInventoryItemCommand command = new ExpireInventoryItemCommand();
            command.profile = profile;
            command.item = item;

            Session.Instance.Network.Enqueue(command);
        }

        protected override void Execute(WolfServiceReq req)
        {
            // The copy is taken before Expire runs, so the request carries the item as it was
            // before the local change.
            req.expireInventoryItem = new ReqExpireInventoryItem
            {
                item = (InventoryItemTO)item.DeepCopy()
            };

            req.type = ReqRepType.ExpireInventoryItem;

            profile.Inventory.Expire(item);
        }
    }
}
