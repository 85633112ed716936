/*
 * Passes contest state changes from the server to the profile's contests. At sync the state goes
 * to StateEnteredPreSync, and live it goes to UpdateState with the live period. Historic
 * notifications do nothing.
 */
using com.torvinex.wolf.model;

public class ContestStateChangeNotification : NotificationBase
{
    private ContestTO state;

    public override void PopulateFromTo(com.torvinex.wolf.commands.NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        state = notificationTo.contestStateChange;

        // Only Relic League changes are logged, with their new stage, when populated.
        if (notificationTo.contestStateChange != null && 
            notificationTo.contestStateChange.contestType == com.torvinex.wolf.config.ContestType.RelicLeague)
        {
            UnityEngine.Debug.Log("<color=lime>ContestStateChangeNotification for " + notificationTo.contestStateChange.contestType + " stage NOW " + notificationTo.contestStateChange.contestStage + "</color>");
        }
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
    }

    protected override void OnAddedAtSync()
    {
        base.OnAddedAtSync();
        Profile.Contests.StateEnteredPreSync(state);
    }

    protected override void OnAddedLive()
    {
        base.OnAddedAtSync();
        // Live changes are applied with the live update period rather than through the pre-sync
        // entry point.
        Profile.Contests.UpdateState(state, ContestStateUpdatePeriod.Live);
    }
}
