/*
 * Shows the player's current alliance war stage in a dialog by loading the stage's UI panel into a
 * container and setting the dialog title from the stage type and outcome. Start subscribes to the
 * war stage's TransitionedOut event. Each call of that handler subscribes to the new stage and
 * rebuilds the view, so the dialog follows the war through successive stages. Closing marks the
 * current war stage as seen.
 */
using UnityEngine;

public class AllianceWarDialog : BaseDialog
{
    private UserProfile profile;
    [SerializeField] private UIWidget WarStageContainer;

    protected override void Start()
    {
        base.Start();

        profile = Session.Instance.Profile;
        profile.Contests.War.TransitionedOut += HandleTransitionedToNewHandler;

        UpdateWarDetails();
    }

    void UpdateWarDetails()
    {
        // A player without an alliance has no war to show, so the dialog closes itself, and that
        // close also marks the stage as seen.
        if(profile.Alliance == null)
        {
            Close();
            return;
        }

        UserContests contests = profile.Contests;

        // The old children are destroyed first so that a stage transition does not leave the
        // previous stage's panel under the new one.
        GameObjectUtils.DestroyChildren(WarStageContainer);
        // Always load the ui.
        contests.War.LoadUiPanelInto(WarStageContainer.gameObject);

        if(Dialog)
        {
            string title;
            // Explicitly check for other stages before generic inprogress.
            WarContestStage warStage = contests.War;
            if(warStage is WarStageInProgress)
            {
                // The player is targeting the other alliance if they've started their war.
                Alliance rival = warStage.GetRivalAlliance();
                // When there is no rival, the title uses "?" in its place.
                title = Lang.Tran("war-dialog-inprogress", "rivalAlliance", rival != null ? rival.Name : "?");
            }
            else if(warStage is WarStagePost)
            {
                Alliance winningAlliance = warStage.GetWinningAlliance();
                // The result is won when the winner is the player's own alliance, lost when
                // another alliance won, and a draw when there is no winner.
                if(winningAlliance == profile.Alliance)
                {
                    title = Lang.Tran("war-dialog-won");
                }
                else if(winningAlliance != null)
                {
                    title = Lang.Tran("war-dialog-lost");
                }
                else
                {
                    title = Lang.Tran("war-dialog-draw");
                }
            }
            else
            {
                // Other stages build the key from the template id, e.g. an id "pre" gives
                // "war-dialog-pre". WarStageNone or a missing template uses plain "war-dialog".
                title = Lang.Tran((warStage.StageTemplate != null) && !(warStage is WarStageNone) ? "war-dialog-" + warStage.StageTemplate.id : "war-dialog");
            }

            Dialog.Title = title;
        }
    }

    void OnDestroy()
    {
        if(profile != null)
            profile.Contests.War.TransitionedOut -= HandleTransitionedToNewHandler;
    }

    private void HandleTransitionedToNewHandler(ContestStageBase newStage)
    {
        // Subscribing to the incoming stage means the next transition is also caught and the
        // dialog keeps updating.
        newStage.TransitionedOut += HandleTransitionedToNewHandler;

        UpdateWarDetails();
    }

    public override void Close()
    {
        profile.Contests.War.UserHaveSeen = true;
        base.Close();
    }

    public static void ShowIfInWar()
    {
        // The main dialog opens only during the in-progress stage; any other stage does nothing.
        if(Session.Instance.Contests.War is WarStageInProgress)
        {
            Session.Instance.Contests.War.ShowMainDialog();
        }
    }
}
