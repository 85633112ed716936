/*
 * Stores the reward payload and, on every addition whatever the period, passes it with the profile
 * to RewardHandler, which filters duplicates and decides how it is shown.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using IGR = com.torvinex.ignitrackrules;

public class RewardNotification : NotificationBase
{
	private RewardTO reward;

	public RewardNotification()
	{
	}

	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.reward = notificationTo.reward;
	}

	public override void OnAdded(NotificationPeriod period)
	{
		base.OnAdded(period);
		
		RewardHandler.OnAdded(this.reward, this.Profile);
	}
}
