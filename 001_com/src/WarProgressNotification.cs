/*
 * On live arrival, passes the war contest payload to the profile's contests as a live state
 * update; other periods add nothing beyond the base handling.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class WarProgressNotification : NotificationBase
{
	private ContestTO contestTo;

	public WarProgressNotification()
	{
	}
	
	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.contestTo = notificationTo.warProgress;
	}
	
	protected override void OnAddedLive()
	{
		base.OnAddedLive();
        this.Profile.Contests.UpdateState(this.contestTo, ContestStateUpdatePeriod.Live);
	}
}
