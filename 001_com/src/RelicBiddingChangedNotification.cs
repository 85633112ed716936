/*
 * When received live, copies the id of the relic the alliance is currently bidding on into the
 * alliance info; a null payload changes nothing.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class RelicBiddingChangedNotification : NotificationBase
{
	private RelicBiddingChangedTO to;

	public RelicBiddingChangedNotification()
		: base()
	{
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.to = notificationTo.relicBiddingChanged;
	}

	protected override void OnAddedLive()
	{
		base.OnAddedLive();

		if (this.to != null)
		{
			Session.Instance.Profile.Alliance.Info.CurrentBiddingRelicId = this.to.biddingRelicId;
		}
	}
}
