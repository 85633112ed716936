/*
 * Applies live event score changes to the session's event scores; historic and at-sync
 * notifications, and any without a score payload, change nothing.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
public class EventScoreChangeNotification : NotificationBase
{
    private EventScoreChangeTO to;
    
    public override void PopulateFromTo(com.torvinex.wolf.commands.NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        to = notificationTo.eventScoreChange;
    }

    protected override void OnAddedLive()
    {		
        base.OnAddedLive();
        if (to != null)
        {
            Session.Instance.EventScores.ApplyChangeTO(to);
        }
    }
}
