/*
 * Contest stage for an elite run in progress. It takes the current round from server contest state
 * and raises the "elite-best-streak" stat when the round beats it. When the round advances, or
 * when another in-progress stage hands over live, it enqueues a ReconcileEliteStageCommand and
 * queues the finished-stage dialog. Dialogs go through the non-battle queue. The contextual button
 * closes all dialogs and opens the world map.
 */
using System;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;

public class EliteModeInProgress : EliteModeStage {

    public EliteModeInProgress() {

    }

    public override void UpdateState(ContestTO state) {
        base.UpdateState(state);

        if(state.eliteProgress != null) {
            bool newRound = false;

            // A new round needs a stored round above 1 that is lower than the server's. For
            // example, 2 to 3 counts, while 1 to 2 or an unchanged round does not.
            if(CurrentRound > 1 && CurrentRound < state.eliteProgress.currentRound) {
                newRound = true;
            }

            CurrentRound = state.eliteProgress.currentRound;

            if(CurrentRound > profile.Stats.GetStat("elite-best-streak")) {
                profile.Stats.SetStat("elite-best-streak", CurrentRound);
            }

            if(newRound) {
                // This stage is passed as both the previous and the current stage, so this stage's
                // own template is reconciled.
                comms.ReconcileEliteStageCommand.CreateAndEnqueue(this, this);
                QueueFinishedPreviousStageDialog();
            }
        }
	}

    public override void StateEnteredPreSync(ContestTO pastState) {
        base.StateEnteredPreSync(pastState);

        //We're in the middle of an elite stage
        if(pastState != null && pastState.eliteProgress != null) {
            // Joining mid-stage after a sync queues both dialogs: first the result of the stage
            // before, then the begun dialog for this one.
            UpdateState(pastState);
            QueueFinishedPreviousStageDialog();
            QueueBegunDialog();
        }            
    }

    public override void TransitionLiveFrom(ContestStageBase previousStage, ContestTO state) {
        base.TransitionLiveFrom(previousStage, state);
        
        //Need to check if the stage we ended was also an elite stage, that means we moved to a new round        
        if(previousStage is EliteModeInProgress) {
            // The stage that just ended is reconciled against this one before its finished dialog
            // is queued.
            comms.ReconcileEliteStageCommand.CreateAndEnqueue(previousStage as EliteModeInProgress, this);
            QueueFinishedPreviousStageDialog();
        }

        //We've newly joined the battle, it started while the game was running
        if(state != null && state.eliteProgress != null) {
            QueueBegunDialog();
        }        
    }

    private void QueueBegunDialog() {
        if(EliteConfg == null || EliteConfg.stageBegunDialog == null) return;

        // Expiry is checked when the queued action runs, not when it is queued, so a stage that
        // expires while waiting shows nothing.
        Session.Instance.Queues.QueueNonBattle(() => {
            if(HasExpireTime && ExpireTime > ServerTime.Instance.GetCurrentTime()) {
                UnityEngine.Object prefab = ResourceLoader.Instance.Load(EliteConfg.stageBegunDialog);

                if(prefab) {
                    GameObject go = RootUI.AddDialogPrefab(prefab);
                    EliteModeBegunDialog dialog = go.GetComponent<EliteModeBegunDialog>();

                    if(dialog) {
                        dialog.Populate(this);
                    }
                }
            }
        });
    }

    /// <summary>
    /// Opts this stage out of capping honour at the elite threshold.
    /// </summary>
    public override bool ShouldCapHonor() {
        return false;
    }

    public override bool ContextualButtonEnabled() {
        return true;
    }

    public override string GetContextualButtonText() {
        return Lang.Tran("elite-battle", "BATTLE");
    }

    public override void ContextualButtonClicked() {
        RootUI.Instance.CloseAllDialogs();
        Session.Instance.Scenes.GoToWorldMap();
    }
}
