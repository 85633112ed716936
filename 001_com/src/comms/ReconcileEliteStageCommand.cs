/*
 * Queued service command that reconciles a finished elite stage. When it runs, it adds the
 * previous stage's postHonourAdjust to the local profile's honour and asks the server to reconcile
 * that stage's contest and stage ids. CreateAndEnqueue queues it on the session network.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;

namespace comms {
    class ReconcileEliteStageCommand : WolfServiceCommand {
        private EliteModeStage previousStage, currentStage;

        public ReconcileEliteStageCommand() {

		}

        public static void CreateAndEnqueue(EliteModeStage previousStage, EliteModeStage currentStage) {
            Session.Instance.Network.Enqueue(new ReconcileEliteStageCommand {
                previousStage = previousStage,
                currentStage = currentStage
            });
		}

        protected override void Execute(WolfServiceReq req) {
            UserProfile profile = Session.Instance.Profile;

            // Honour changes locally while the request is built, before any server reply, and both
            // branches apply the same adjustment.
            if (currentStage is EliteModeInProgress) {
                profile.Resources.Add(ResourceType.Honour, previousStage.StageTemplate.postHonourAdjust);
            } else {
                profile.Resources.Add(ResourceType.Honour, previousStage.StageTemplate.postHonourAdjust);
            }

            req.reconcileEliteStage = new ReqReconcileEliteStage {
                contestId = previousStage.ContestTemplate.id,
                stageId = previousStage.StageTemplate.id
            };
        }
    }
}
