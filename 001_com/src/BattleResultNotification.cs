/*
 * Records a battle in which the player defended and, at sync, announces it. Every period adds the
 * result to the profile's defence records. Only the at-sync period queues a toast, which shows a
 * fixed attacked text and the attacker's name.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;

public class BattleResultNotification : NotificationBase
{
    private BattleResultTO result;

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        result = notificationTo.battleResult;
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
       
        Session.Instance.Profile.Records.AddDefenceBattle(result);

        if (period == NotificationPeriod.AtSync)
        {
            EnqueueToast();
        }
    }

    protected override void SetupToast(Toast toast)
    {
        if (toast.Labels)
        {
            toast.Labels.SetText(Lang.Tran("attacked.notification", "You were attacked!"));
            toast.Labels.SetText2(result.attackerName);
        }
    }
}
