/*
 * Once a war is over, each non-null state update also lets a league stage that is waiting, active
 * or post try to nudge its next round.
 */
using com.torvinex.wolf.model;

public class WarStageFinished : WarStageNone {
   public WarStageFinished() {
   }

   public override void UpdateState(ContestTO state) {
      base.UpdateState(state);
      if (state == null)
         return;
      KingdomLeagueStage contestStage = this.contests.GetLeagueStage(this.GetLeagueType());
      if (contestStage.IsWaitingActiveOrPost())
         contestStage.TryNudgeForNextRound();
   }
}
