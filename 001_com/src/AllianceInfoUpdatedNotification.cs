using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

/// <summary>
/// New details of an alliance (name, level, flag, motto...): the session's copy of that alliance
/// takes them, unless it already holds a newer record.
/// </summary>
public class AllianceInfoUpdatedNotification : NotificationBase
{
    private AllianceTO allianceTo;

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.allianceTo = notificationTo.allianceInfoUpdated;
    }

    protected override void OnAddedNonHistoric(NotificationPeriod period)
    {
        base.OnAddedNonHistoric(period);
        if (allianceTo != null && Session.Instance.Alliances.Get(allianceTo.id) != null)
        {
            Session.Instance.Alliances.PopulateFromTO(allianceTo);
        }
    }
}
