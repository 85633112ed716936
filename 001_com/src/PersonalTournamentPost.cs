/*
 * Ends a personal tournament on the client. Whether the stage goes live or is restored from a past
 * state, it reports a "contest.end" analytic and queues the finished dialog outside battle, and
 * that dialog is then set up with this stage's ranked progress.
 */
using com.torvinex.wolf.model;

//Post-contest logic for Personal Tournament
public class PersonalTournamentPost : PersonalTournamentStage
{
    public PersonalTournamentPost()
    {
    }

    protected override void StateEnteredLive(ContestTO state = null)
    {
        base.StateEnteredLive(state);
        SendAnalytic("contest.end", null);
        Display();
    }

    public override void StateEnteredPreSync(ContestTO pastState)
    {
        base.StateEnteredPreSync(pastState);
        if (pastState != null && pastState.ptProgress != null)
        {
            // The saved entries are copied into a new list, so later sorting reorders this list
            // and not the past state's array.
            this.Progresses = new System.Collections.Generic.List<PTProgressItemTO>(pastState.ptProgress.ptProgressItems);
        }
        SortProgresses();
        SendAnalytic("contest.end", null);
        Display();
    }

    private void Display()
    {
        Session.Instance.Queues.QueueNonBattle(new System.Action(this.ShowDialog), false, 0);
    }

    private void ShowDialog()
    {
        this.UserHaveSeen = true;
        // The tournament's own finished dialog is used first and the general UI config's dialog is
        // the fallback. With neither, nothing is shown, though UserHaveSeen is already set.
        com.torvinex.wolf.config.UnityAsset unityAsset = Confg.finishedDialog ?? Config.UIConfig.contestFinishedDialog;
        if (unityAsset == null)
        {
            return;
        }
        UnityEngine.Object @object = ResourceLoader.Instance.Load(unityAsset, false);
        if (@object)
        {
            ContestFinishedDialog disp = RootUI.AddDialogPrefab<ContestFinishedDialog>(@object);
            if (disp)
            {
                disp.SetupPersonalTournament(this);
            }
        }
    }
}
