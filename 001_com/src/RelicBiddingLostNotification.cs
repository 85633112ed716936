/*
 * Reacts to a lost relic bid. On live arrival it clears the alliance's current bidding relic id
 * and shows the lost-bid dialog at once. On arrival at sync it leaves the id alone and queues the
 * dialog for a time outside battle. ShowDialog does nothing without a payload.
 */
using com.torvinex.wolf.commands;

public class RelicBiddingLostNotification : NotificationBase
{
    private RelicBiddingLostTO to;

    public RelicBiddingLostNotification()
        : base()
    {
    }

    
    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.to = notificationTo.relicBiddingLost;
    }

	protected override void OnAddedLive()
	{
		base.OnAddedLive();

        if (this.to != null)
        {
            Session.Instance.Profile.Alliance.Info.CurrentBiddingRelicId = string.Empty;
        }

        this.ShowDialog();
	}

	protected override void OnAddedAtSync()
	{
		base.OnAddedAtSync();

		Session.Instance.Queues.QueueNonBattle(this.ShowDialog);
	}

    private void ShowDialog()
    {
		if (this.to != null)
		{
			RelicBiddingLostDialog.ShowForRelic(this.to.relicId);
		}
    }
}
