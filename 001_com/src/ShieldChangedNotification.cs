/*
 * On live arrival, converts the payload's Unix shield expiry into a DateTime on the profile
 * records. A missing payload or a non-positive expiry leaves the stored time unchanged.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using Wolf;

public class ShieldChangedNotification : NotificationBase
{
	private ShieldChangeTO to;

	public ShieldChangedNotification()
		: base()
	{
	}

	
	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.to = notificationTo.shieldChanged;
	}

	protected override void OnAddedLive()
	{
		base.OnAddedLive();

		if ((this.to != null) && (this.to.shieldExpiry > 0))
		{
			this.Profile.Records.ShieldExpiryTime = DateUtils.UnixTimeStampToDateTime(this.to.shieldExpiry);
		}
	}
}
