/*
 * Cooldown stage after an elite run. It keeps the final round from contest state. When it is
 * entered live from an in-progress stage, it reconciles that stage and queues the finished-stage
 * dialog. Its contextual button is disabled and only shows the remaining cooldown.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.model;
using UnityEngine;

public class EliteModePost : EliteModeStage {

    public EliteModePost() {

    }

    public override void UpdateState(ContestTO state) {
        base.UpdateState(state);

        if(state != null && state.eliteProgress != null) {
            CurrentRound = state.eliteProgress.currentRound;
        }
    }

    public override void TransitionLiveFrom(ContestStageBase previousStage, ContestTO state) {
        base.TransitionLiveFrom(previousStage, state);

        if(previousStage is EliteModeInProgress) {
            comms.ReconcileEliteStageCommand.CreateAndEnqueue(previousStage as EliteModeInProgress, this);
            QueueFinishedPreviousStageDialog();
        }
    }

    public override void StateEnteredPreSync(ContestTO pastState) {
        base.StateEnteredPreSync(pastState);

        if(pastState != null && pastState.eliteProgress != null) {  
            // After a sync with elite progress, the round is updated before the finished dialog is
            // queued, so the dialog sees the final round.
            UpdateState(pastState);
            QueueFinishedPreviousStageDialog();
        }
    }

    public override bool ContextualButtonEnabled() {
        return false;
    }

    public override string GetContextualButtonText() {
        return Lang.Tran("elite-cooldown",
                         new Dictionary<string, string>{{"timespan", DateUtils.CreateFriendlyTimeSpanString(GetTimeToExpire(), string.Empty, false)}},
                         "Cooldown [timespan]");
    }
}
