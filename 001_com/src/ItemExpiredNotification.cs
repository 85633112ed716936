/*
 * Tells the player about an expired inventory item. Only an at-sync notification queues the expiry
 * dialog on the canvas queue, with the item from the payload; live and historic ones show nothing.
 */
using UnityEngine;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class ItemExpiredNotification : NotificationBase
{
    private InventoryItemTO item;
    
    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        item = notificationTo.expiredInventoryItem;
    }
    
    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);

        if (period == NotificationPeriod.AtSync)
        {
            Session.Instance.Queues.QueueCanvas(delegate
            {
                ItemExpiredDialog.Show(item);
            });
        }
    }
}
