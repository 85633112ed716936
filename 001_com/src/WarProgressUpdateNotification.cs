/*
 * On live arrival, looks up the contest by the payload's contest id. Only when it is a war contest
 * stage does it apply the player progress update; other contest kinds are ignored.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class WarProgressUpdateNotification : NotificationBase
{
	private WarPlayerProgressUpdateTO updateTo;

	public WarProgressUpdateNotification()
	{
	}
	
	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.updateTo = notificationTo.warProgressUpdate;
	}

	protected override void OnAddedLive()
	{
		base.OnAddedLive();

		WarContestStage stage = this.Profile.Contests.Get(this.updateTo.contestId) as WarContestStage;

		if (stage != null)
		{
			stage.UpdatePlayerProgress(this.updateTo);
		}
	}
}
