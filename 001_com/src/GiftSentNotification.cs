/*
 * Handles a gift that was sent. At sync it shows the gift-sent dialog when the gift is a
 * GiftReward whose gifting clide is the current player. For a single-recipient gift it also passes
 * each period on to a companion chat notification built during population.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class GiftSentNotification : NotificationBase
{
    private GiftSentTO giftSent;
    private ChatNotification chatItem;
    
    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        giftSent = notificationTo.giftSent;
        
        if (giftSent.recipients.Length == 1)
        {
            chatItem = ChatNotification.CreateGiftChat(notificationTo);
            // When created through NotificationsManager.Create, Manager and Profile are already
            // set before PopulateFromTo, so the chat item gets the same ones. The chat item is
            // never passed to the manager's Add, so no Added event is raised for it.
            chatItem.Manager = this.Manager;
            chatItem.Profile = this.Profile;
        }
    }
    
    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
        
        if (period == NotificationPeriod.AtSync)
        {
            var container = this.giftSent.rewardTemplate;
            var gift = container as GiftReward;
            if (gift != null && Session.HasProfile && gift.giftingClide == Session.Instance.Profile.Clide)
            {
                GiftSentDialog.Show(giftSent);
            }
        }
        
        if (chatItem != null)
        {
            chatItem.OnAdded(period);
        }
    }
}
