/*
 * Applies live progress updates for a contest participant. Personal-tournament progress goes to
 * the personal tournament. Kingdom-league progress goes to the stage found by contest id, but only
 * if that stage is a KingdomLeagueStage. Both can apply to one update.
 */
using com.torvinex.wolf.model;

public class ContestParticipantUpdateNotification : NotificationBase
{
    private ContestParticipantUpdateTO updateTo;
    
    public override void PopulateFromTo(com.torvinex.wolf.commands.NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        updateTo = notificationTo.contestParticipantUpdate;
    }

    /// <summary>
    /// Base is not called, so OnAddedNonHistoric does not run for this class.
    /// </summary>
    protected override void OnAddedLive()
    {
        if (updateTo.ptProgress != null)
        {
            Profile.Contests.PersonalTournament.UpdatePlayerProgress(updateTo);
        }
        if (updateTo.klProgress != null)
        {
            ContestStageBase progress = Profile.Contests.Get(updateTo.contestId);
            var klStage = progress as KingdomLeagueStage;
            if (klStage != null)
            {
                klStage.UpdateProgress(updateTo);
            }
        }
    }
}
