/*
 * On live arrival, stores the alliance's newly owned relic id from the payload. If the primary
 * tile world uses a canvas setup, it then resyncs the relic building from the profile's alliance,
 * and that resync runs even without a payload.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class RelicChangedNotification : NotificationBase
{
	private RelicChangedTO to;

	public RelicChangedNotification()
		: base()
	{
	}


	public override void PopulateFromTo(NotificationTO notificationTo)
	{
		base.PopulateFromTo(notificationTo);
		this.to = notificationTo.relicChanged;
	}

	protected override void OnAddedLive()
	{
		base.OnAddedLive();

		if (this.to != null)
		{
			Session.Instance.Profile.Alliance.Info.RelicId = this.to.ownedRelicId;
		}

		if ((TileWorld.Primary != null) && (TileWorld.Primary.Setup is CanvasWorldSetup))
		{
			TileWorld.Primary.Entities.SyncRelicBuilding(this.Profile.Alliance);
		}
	}
}
